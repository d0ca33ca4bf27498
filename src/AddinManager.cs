/*
 * Keeps one static DockingPaneTable of PathStack for the assembly, null until assigned.
 */
using Android.Content;

namespace jaldezo
{
	internal sealed class AddinManager
	{
		internal static DockingPaneTable<PathStack> reasonLength;
	}
}
