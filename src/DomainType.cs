namespace jaldezo
{
	public interface DomainType
	{
		/// <summary>
		/// Three read-only ints; SelectableLevel recurs across several interfaces.
		/// </summary>
		int SelectableLevel { get; }
		int SelectableField { get; }
		int ListKernel { get; }
	}
}
