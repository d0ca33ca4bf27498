/*
 * Holds a number and a list of DomainSettings, exposed as a read-only list of ToolbarStack.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class ViewAttribute : TextFileInfo
    {
        public int reasonLength;
        public List<DomainSettings> ip;

        //Properties
        public int UnregisterIcon => reasonLength;
        public IReadOnlyList<ToolbarStack> PrintPartition => ip;
    }
}
