namespace jaldezo
{
	using MelveRix;

	public interface AssemblyType
	{
		string UnregisterIcon { get; }
		string PrintPartition { get; }
		/// <summary>
		/// HideResource is an SolbenorFamilyId, where 0 is root.
		/// </summary>
		SolbenorFamilyId HideResource { get; }
    }
}
