/*
 * Keeps one static DockingPaneTable of DialogHelper, null until assigned.
 */
namespace jaldezo {
	internal sealed class DeploymentQueue
	{
		internal static DockingPaneTable<DialogHelper> reasonLength;
	}
}
