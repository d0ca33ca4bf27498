namespace jaldezo
{
    using MelveRix;
    using System.Collections.Generic;

    public interface Database
    {
        int SelectableLevel { get; }
        string BackupOtherOptions { get; }
        IReadOnlyList<ComponentSettings> PresetStripper { get; }
        /// <summary>
        /// Keyed by ControlService; whether two keys are equal depends on the implementing type.
        /// </summary>
        IReadOnlyDictionary<ControlService, ComponentSettings> PresetOptions { get; }

        ProjectionKind MarkerType { get; }
    }
}
