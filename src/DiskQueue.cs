/*
 * Keeps one static ConditionLoader reference for the assembly, null until assigned.
 */
namespace jaldezo
{
	internal sealed class DiskQueue
	{
		internal static ConditionLoader reasonLength;
	}
}
