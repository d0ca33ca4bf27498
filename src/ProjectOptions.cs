namespace jaldezo
{
    internal sealed class ProjectOptions
    {
        /// <summary>
        /// Runs at the start of every atlas rebuild with the model's context. The caller uses no
        /// result and nothing in the tree reads a state it could leave, so it does no work.
        /// </summary>
        internal static void UnregisterIcon(object reasonLength)
        {
        }
    }
}
