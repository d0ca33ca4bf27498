namespace jaldezo
{
	using System.Collections.Generic;

	public interface DomainStream
	{
		IReadOnlyList<SymbolType> PlatformInfo { get; }
		/// <summary>
		/// OpenConfig is settable; ContextProvider and DomainLayout declare it too.
		/// </summary>
		bool OpenConfig { get; set; }
	}
}
