/*
 * Tries MemoryOptions via as, yielding null instead of throwing on a mismatch.
 */
namespace jaldezo
{
	internal sealed class WindowSerializer
	{
		internal static MemoryOptions As(object value)
		{
			return value as MemoryOptions;
		}
	}
}
