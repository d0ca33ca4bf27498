/*
 * Keeps one Android ViewGroup in static reasonLength, null until assigned.
 */
using Android.Content;
using Android.Views;

namespace jaldezo
{
	internal sealed class DockingPaneSerializer
	{
		internal static ViewGroup reasonLength;
	}
}
