namespace jaldezo
{
	public interface DeviceSite
	{
		/// <summary>
		/// Two read-only ints and one read-only flag.
		/// </summary>
		int NrTone { get; }
		int ListKernel { get; }
		bool AreGeneric { get; }
	}
}
