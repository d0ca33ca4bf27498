/*
 * Read-only int, string, ComponentSettings list, ControlService-to-ComponentSettings map, and a
 * ProjectionKind that is Direct or Reverse.
 */
namespace jaldezo
{
    using MelveRix;
    using System.Collections.Generic;

    public interface Database
    {
        int UnregisterIcon { get; }
        string PrintPartition { get; }
        IReadOnlyList<ComponentSettings> HideResource { get; }
        IReadOnlyDictionary<ControlService, ComponentSettings> OrderOptions { get; }

        ProjectionKind OrderTextFile { get; }
    }
}
