namespace jaldezo
{
	using MelveRix;

	internal sealed class WindowType
	{
		/// <summary>
		/// Elements start as 0, which no SolbenorGroupId member names.
		/// </summary>
		internal static SolbenorGroupId[] CreateArray(int length)
		{
			return new SolbenorGroupId[length];
		}
	}
}
