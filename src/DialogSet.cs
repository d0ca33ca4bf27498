/*
 * Exposes a public list of ints read-only; the field, and so the property, stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class DialogSet : ContextType
    {
        public List<int> reasonLength;

        public DialogSet() { }

        public IReadOnlyList<int> UnregisterIcon => reasonLength;
    }
}
