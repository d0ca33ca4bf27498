namespace jaldezo
{
	public interface ConfigInfo
	{
		/// <summary>
		/// UnregisterIcon also appears as an int on DeviceSite and DomainType.
		/// </summary>
		int UnregisterIcon { get; }
		int PrintPartition { get; }
		string HideResource { get; }
	}
}
