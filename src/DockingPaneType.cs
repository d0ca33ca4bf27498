/*
 * Keeps one assembly-wide static SolutionLoader value in the field reasonLength.
 */
namespace jaldezo
{
	internal sealed class DockingPaneType
	{
		internal static SolutionLoader reasonLength;
	}
}
