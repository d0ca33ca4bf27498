/*
 * Keeps one static DockingPaneTable of DomainStream, null until assigned.
 */
namespace jaldezo
{
    internal sealed class BuilderType
    {
		internal static DockingPaneTable<DomainStream> reasonLength;
    }
}
