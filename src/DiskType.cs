/*
 * Keeps one static DockingPaneTable of read-only int lists, null until assigned.
 */
namespace jaldezo
{
	internal sealed class DiskType {
		internal static DockingPaneTable<System.Collections.Generic.IReadOnlyList<int>> reasonLength;
	}
}
