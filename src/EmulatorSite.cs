/*
 * Read-only lists: strings in UnregisterIcon, SymbolManager items in PrintPartition.
 */
using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface EmulatorSite
	{
		IReadOnlyList<string> UnregisterIcon { get; }
		IReadOnlyList<SymbolManager> PrintPartition { get; }
	}
}
