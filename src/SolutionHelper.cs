namespace jaldezo
{
    internal sealed class SolutionHelper
    {
        /// <summary>
        /// Runs when the shop is left with an account stored; its result goes only to
        /// EmulatorConverter. Nothing in the tree stores a value for it to read, so it hands on none.
        /// </summary>
        internal static object UnregisterIcon(object reasonLength)
        {
            return null;
        }
    }
}
