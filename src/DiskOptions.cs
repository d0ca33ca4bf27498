using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface DiskOptions
	{
		/// <summary>
		/// TotLength maps int keys to OptionsTable; NumberJitter lists the same type.
		/// </summary>
		IReadOnlyDictionary<int, OptionsTable> TotLength { get; }

		IReadOnlyList<OptionsTable> NumberJitter { get; }

		IReadOnlyList<Drive> IsLargeKB { get; }

		IReadOnlyList<WindowProvider> BuilderArray { get; }
	}
}
