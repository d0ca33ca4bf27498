namespace jaldezo
{
    internal sealed class DirectoryOptions
    {
        /// <summary>
        /// Runs each time the shop is left, before the account check. The caller uses no result and
        /// nothing in the tree reads a state it could leave, so it does no work.
        /// </summary>
        internal static void UnregisterIcon(object reasonLength)
        {
        }
    }
}
