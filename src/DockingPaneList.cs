/*
 * Keeps one static DockingPaneTable of AspectInfo, null until assigned.
 */
namespace jaldezo
{
    using Android.Content;
    using Android.Database;
	using MelveRix;

	internal sealed class DockingPaneList {
		internal static DockingPaneTable<AspectInfo> reasonLength;
	}
}
