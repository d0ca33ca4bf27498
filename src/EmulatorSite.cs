using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface EmulatorSite
	{
		/// <summary>
		/// Two read-only lists; the types do not tie their lengths together.
		/// </summary>
		IReadOnlyList<string> HandleComponentClasses { get; }
		IReadOnlyList<SymbolManager> CategorySymbol { get; }
	}
}
