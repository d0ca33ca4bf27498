/*
 * Keeps one static DockingPaneTable of SolutionLoader, SolutionPane, null until assigned.
 */
namespace jaldezo
{
	internal sealed class ComponentTree
	{
		internal static DockingPaneTable<SolutionLoader> SolutionPane;
	}
}
