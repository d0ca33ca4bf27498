using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
    /// <summary>
    /// Outline stroke: a point list and two flags, with multipress defaulting to false.
    /// </summary>
    public sealed class NodeQueue : ImageToken
    {
        public List<PointF> points;
        public bool function;
        public bool multipress = false;

        //Properties
        public IReadOnlyList<PointF> UnregisterIcon => points;
        public bool PrintPartition => function;
        public bool HideResource => multipress;
    }
}
