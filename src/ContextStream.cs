/*
 * Keeps one static DockingPaneTable of NetworkContext, null until assigned.
 */
using Android.Content;
using Android.Database;

namespace jaldezo
{
	internal sealed class ContextStream {
		internal static DockingPaneTable<NetworkContext> reasonLength;
	}
}
