/*
 * Keeps one assembly-wide static ViewInfo value in the field reasonLength.
 */
namespace jaldezo
{
	internal sealed class ConfigQueue
	{
		internal static ViewInfo reasonLength;
	}
}
