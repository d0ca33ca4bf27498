using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
    /// <summary>
    /// Outline record. reasonLength defaults to 1 when never set, and nodeInstance and addressToken
    /// have no property.
    /// </summary>
    public sealed class IconHelper : DeviceCollection
    {
        public float reasonLength = 1f;
        public int jc;
        public List<PointF> jd;
        public bool je;
        public int nodeInstance;
        public int addressToken;

        //Properties
        public float UnregisterIcon => reasonLength;
        public int PrintPartition => jc;
        public IReadOnlyList<PointF> HideResource => jd;
        public bool OrderOptions => je;
    }
}
