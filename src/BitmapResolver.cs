/*
 * Interface exposing one read-only list of ComponentScope items via UnregisterIcon.
 */
namespace jaldezo
{
    using MelveRix;
    using System.Collections.Generic;

    public interface BitmapResolver
    {
        IReadOnlyList<ComponentScope> UnregisterIcon { get; }
    }
}
