/*
 * Interface exposing a single read-only bool flag, UnregisterIcon.
 */
namespace jaldezo
{
	public interface ContextStack
	{
		bool UnregisterIcon { get; }
	}
}
