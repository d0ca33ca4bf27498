/*
 * Holds a public list of ComponentScope objects and exposes it as a read-only list through
 * UnregisterIcon.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class BuilderResolver : BitmapResolver
    {
        public List<ComponentScope> reasonLength = new List<ComponentScope>();

        public BuilderResolver() { }

        public IReadOnlyList<ComponentScope> UnregisterIcon => reasonLength;
    }
}
