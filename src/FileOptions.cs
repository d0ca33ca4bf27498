/*
 * Interface exposing one read-only list of ConditionLoader items.
 */
namespace jaldezo
{
	using System.Collections.Generic;

	public interface FileOptions
	{
		IReadOnlyList<ConditionLoader> UnregisterIcon { get;}
    }
}
