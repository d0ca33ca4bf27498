/*
 * Interface exposing one read-only list of ints through UnregisterIcon.
 */
using System.Collections.Generic;

namespace jaldezo
{
	public interface ContextType
	{
		IReadOnlyList<int> UnregisterIcon { get; }
	}
}
