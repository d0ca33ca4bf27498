namespace jaldezo
{
    internal sealed class EmulatorConverter
    {
        /// <summary>
        /// Does nothing: its work when the shop is left with an account is not in the tree.
        /// </summary>
        internal static void UnregisterIcon(object reasonLength, object nodeInstance)
        {
        }
    }
}
