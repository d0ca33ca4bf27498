namespace jaldezo
{
	using System.Collections.Generic;

	public interface DomainStream
	{
		IReadOnlyList<SymbolType> UnregisterIcon { get; }
		/// <summary>
		/// PrintPartition is settable; ContextProvider and DomainLayout declare it too.
		/// </summary>
		bool PrintPartition { get; set; }
	}
}
