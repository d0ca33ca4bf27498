namespace jaldezo
{
	internal sealed class ActionService
    {
        /// <summary>
        /// Static SelectionHelper; AssemblyManager.PrintPartition takes the same type.
        /// </summary>
        internal static SelectionHelper Selection;
    }
}
