namespace jaldezo
{
    internal sealed class SolutionHelper
    {
        /// <summary>
        /// Hands on nothing for EmulatorConverter: nothing in the tree stores a value for it.
        /// </summary>
        internal static object UnregisterIcon(object reasonLength)
        {
            return null;
        }
    }
}
