/*
 * Holds a string list, a list of string lists and a string-keyed dictionary of lists. The lists
 * are exposed read-only, while the dictionary stays mutable through IDictionary.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class PackageCollection : MenuItemSet
    {
        public List<string> reasonLength;
        public List<List<string>> mb;
        public Dictionary<string, List<string>> mc;

        public PackageCollection() { }

        public IReadOnlyList<string> UnregisterIcon => reasonLength;
        public IReadOnlyList<IReadOnlyList<string>> PrintPartition => mb;
        public IDictionary<string, List<string>> HideResource => mc;
    }
}
