namespace jaldezo
{
    internal sealed class EmulatorConverter
    {
        /// <summary>
        /// Runs when the shop is left with an account stored, with SolutionHelper's result. It may store
        /// no pass for the start-up redirect (only a server reply stores a subscription), and nothing
        /// else in the tree reads a state it could leave, so it does no work.
        /// </summary>
        internal static void UnregisterIcon(object reasonLength, object nodeInstance)
        {
        }
    }
}
