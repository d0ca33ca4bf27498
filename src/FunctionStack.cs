using System.Collections.Generic;

namespace jaldezo
{
	public interface FunctionStack
	{
		int ControlsCount { get; }
		int TextLength { get; }
		/// <summary>
		/// TabIcons returns a mutable List, so callers can change it in place.
		/// </summary>
		List<int> TabIcons { get; }
	}
}
