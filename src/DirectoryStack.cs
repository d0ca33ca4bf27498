/*
 * Holds a count and a list of ViewAttribute, exposed as a read-only list of TextFileInfo.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class DirectoryStack : DriveManager
    {
        public int reasonLength;
        public List<ViewAttribute> iq;

        //Properties
        public int UnregisterIcon => reasonLength;
        public IReadOnlyList<TextFileInfo> PrintPartition => iq;
    }
}
