using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface DiskOptions
	{
		/// <summary>
		/// UnregisterIcon maps int keys to OptionsTable; PrintPartition lists the same type.
		/// </summary>
		IReadOnlyDictionary<int, OptionsTable> UnregisterIcon { get; }

		IReadOnlyList<OptionsTable> PrintPartition { get; }

		IReadOnlyList<Drive> HideResource { get; }

		IReadOnlyList<WindowProvider> OrderOptions { get; }
	}
}
