/*
 * Interface exposing one read-only list of CommandHelper items through UnregisterIcon.
 */
using System.Collections.Generic;

namespace jaldezo
{
	public interface CommandAttribute
    {
		IReadOnlyList<CommandHelper> UnregisterIcon { get; }
	}
}
