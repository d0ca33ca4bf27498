/*
 * Keeps one static DockingPaneTable of CommandAttribute, CommandPane, null until assigned.
 */
namespace jaldezo
{
    using Android.Views;

    internal sealed class DeploymentEditor
    {
		internal static DockingPaneTable<CommandAttribute> CommandPane;
    }
}
