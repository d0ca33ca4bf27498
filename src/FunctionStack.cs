using System.Collections.Generic;

namespace jaldezo
{
	public interface FunctionStack
	{
		int UnregisterIcon { get; }
		int PrintPartition { get; }
		/// <summary>
		/// HideResource returns a mutable List, so callers can change it in place.
		/// </summary>
		List<int> HideResource { get; }
	}
}
