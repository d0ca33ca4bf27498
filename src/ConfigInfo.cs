namespace jaldezo
{
	public interface ConfigInfo
	{
		/// <summary>
		/// ListKernel also appears as an int on DeviceSite and DomainType.
		/// </summary>
		int ListKernel { get; }
		int RoleMsg { get; }
		string SubValue { get; }
	}
}
