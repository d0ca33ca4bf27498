namespace jaldezo
{
	using MelveRix;

	public interface AssemblyType
	{
		string Icon { get; }
		string ParentPath { get; }
		/// <summary>
		/// EntryMode is an SolbenorFamilyId, where 0 is root.
		/// </summary>
		SolbenorFamilyId EntryMode { get; }
    }
}
