namespace jaldezo
{
    internal sealed class ProjectOptions
    {
        /// <summary>
        /// Does nothing: its work at the start of an atlas rebuild is not in the tree.
        /// </summary>
        internal static void UnregisterIcon(object context)
        {
        }
    }
}
