/*
 * Holds a string and a list of OutlineAttribute objects, exposing the list read-only as its base
 * type ConnectionSet.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class TextFileDesigner : PathHelper
    {
        public string reasonLength;
        public List<OutlineAttribute> lz;

        public TextFileDesigner() { }

        public string UnregisterIcon => reasonLength;
        public IReadOnlyList<ConnectionSet> PrintPartition => lz;
    }
}
