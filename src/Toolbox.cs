/*
 * Holds a point list and twelve other fields behind read-only properties that do not follow field
 * order. UnregisterIcon reads pathSet and PrintPartition reads the point list reasonLength. The
 * ints nodeInstance, addressToken, timerMap and propStoreCache appear as OrderTextFile,
 * CloseConfig, AddOutline and ToggleTreeNode.
 */
using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
    public sealed class Toolbox : SelectionHelper
    {
        public List<PointF> reasonLength = null;
        public int jf;
        public DomainEventArgs jg;
        public int nodeInstance;
        public int addressToken;
        public AspectList jh;
        public ToolboxContext ji;
        public int timerMap;
        public bool jj;
        public MelveRix.SolbenorFamilyId jk;
        public int pathSet;
        public bool jl;
        public int propStoreCache;

        //Properties
        public int UnregisterIcon => pathSet;
        public IReadOnlyList<PointF> PrintPartition => reasonLength;
        public int HideResource => jf;
        public DomainEventArgs OrderOptions => jg;
        public int OrderTextFile => nodeInstance;
        public int CloseConfig => addressToken;
        public AspectList Connect => jh;
        public ToolboxContext UpdateBookmark => ji;
        public int AddOutline => timerMap;
        public bool UncheckTextFile => jj;
        public MelveRix.SolbenorFamilyId FormatBitmap => jk;
        public bool TestDevice => jl;
        public int ToggleTreeNode => propStoreCache;
    }
}
