/*
 * Interface exposing one read-only list of SymbolProvider items through UnregisterIcon.
 */
namespace jaldezo
{
	using MelveRix;
	using System.Collections.Generic;

	public interface AspectProvider
	{
		IReadOnlyList<SymbolProvider> UnregisterIcon { get; }
	}
}
