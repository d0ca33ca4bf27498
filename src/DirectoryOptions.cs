namespace jaldezo
{
    internal sealed class DirectoryOptions
    {
        /// <summary>
        /// Does nothing: its work when the shop is left is not in the tree.
        /// </summary>
        internal static void UnregisterIcon(object reasonLength)
        {
        }
    }
}
