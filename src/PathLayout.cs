/*
 * Holds two ints and five collections. The AddinHelper and TextFileDesigner lists are exposed as
 * read-only lists of their base types. The dictionary and the EmulatorAttribute list are exposed
 * as mutable, so callers can change them in place, and ih and ii start null.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class PathLayout : ComponentInfo
    {
        public int reasonLength;
        public List<AddinHelper> ig;
        public int nodeInstance;
        public List<TextFileDesigner> ih = null;
        public Dictionary<string, int> ii = null;
        public List<EmulatorAttribute> ij;
        public List<TextFileSettings> ik;

        //Properties
        public int UnregisterIcon => reasonLength;
        public IReadOnlyList<ContextResolver> PrintPartition => ig;
        public int HideResource => nodeInstance;
        public IReadOnlyList<PathHelper> OrderOptions => ih;
        public Dictionary<string, int> OrderTextFile => ii;
        public List<EmulatorAttribute> CloseConfig => ij;
        public IReadOnlyList<TextFileSettings> Connect => ik;
    }
}
