using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
    /// <summary>
    /// Outline record. reasonLength defaults to 1 when never set, and textId and variableId
    /// have no property.
    /// </summary>
    public sealed class IconHelper : DeviceCollection
    {
        public float reasonLength = 1f;
        public int jc;
        public List<PointF> points;
        public bool je;
        public int textId;
        public int variableId;

        //Properties
        public float UnregisterIcon => reasonLength;
        public int PrintPartition => jc;
        public IReadOnlyList<PointF> HideResource => points;
        public bool OrderOptions => je;
    }
}
