/*
 * Keeps one static DockingPaneTable of TextFileType, TextFilePane, null until assigned.
 */
namespace jaldezo
{
    using MelveRix;

    internal sealed class DriveLoader
    {
        internal static DockingPaneTable<TextFileType> TextFilePane;
    }
}
