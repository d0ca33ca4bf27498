/*
 * Keeps one static DiskOptions reference for the assembly, null until assigned.
 */
namespace jaldezo
{
	internal sealed class ActivatorLoader
	{
		internal static DiskOptions reasonLength;
    }
}
