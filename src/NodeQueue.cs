using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
    /// <summary>
    /// Outline stroke: a point list and two flags, with nodeInstance defaulting to false.
    /// </summary>
    public sealed class NodeQueue : ImageToken
    {
        public List<PointF> reasonLength;
        public bool kj;
        public bool nodeInstance = false;

        //Properties
        public IReadOnlyList<PointF> UnregisterIcon => reasonLength;
        public bool PrintPartition => kj;
        public bool HideResource => nodeInstance;
    }
}
