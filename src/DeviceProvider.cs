/*
 * Keeps one assembly-wide static ToolboxService value in the field reasonLength.
 */
namespace jaldezo
{
    using Android.Content;
    using Android.Database;
    using Android.Views;
    using MelveRix;

	internal sealed class DeviceProvider {
		internal static ToolboxService reasonLength;
    }
}
