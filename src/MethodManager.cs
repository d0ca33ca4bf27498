/*
 * Holds a list of slot numbers exposed as a read-only list.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class MethodManager : ToolboxSerializer
    {
        public List<int> slots;

        //Properties
        public IReadOnlyList<int> UnregisterIcon => slots;
    }
}
