/*
 * Keeps one Android KeyEvent in static LastKeyEvent, null until assigned.
 */
namespace jaldezo
{
    using Android.Views;

    internal sealed class DeploymentLoader
    {
		internal static KeyEvent LastKeyEvent;
    }
}
