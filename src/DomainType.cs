namespace jaldezo
{
	public interface DomainType
	{
		/// <summary>
		/// Three read-only ints; UnregisterIcon recurs across several interfaces.
		/// </summary>
		int UnregisterIcon { get; }
		int PrintPartition { get; }
		int HideResource { get; }
	}
}
