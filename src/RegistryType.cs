using System;
using System.Collections.Generic;

namespace jaldezo
{
    /// <summary>
    /// Table looked up by column and row, stored row-major. ir holds a count per cell, and it holds
    /// each cell's start offset into iu.
    /// </summary>
    public sealed class RegistryType : NetworkContext
    {
        public int reasonLength;
        public int nodeInstance;
        public int addressToken;
        public int timerMap;
        public int[] ir;
        public int[] it;
        public EditorEditor[] iu;
        public bool iv;
        public List<ActivityStream> iw;
        public int pathSet;
        public int propStoreCache;
        public List<IconHelper> ix;
        public List<Toolbox> iy;
        public List<ConnectionInfo> iz;
        public List<MelveRix.SolbenorFamilyId> ja;
        public List<BookmarkHelper> jb;

        //Properties
        public int UnregisterIcon => timerMap;
        public int PrintPartition => nodeInstance;
        public int HideResource => addressToken;
        
        //Public
        public int OrderOptions(int reasonLength, int nodeInstance)
        {
            // When iv is set, columns are mirrored: column c maps to timerMap - c - 1. With
            // timerMap 10, column 0 reads stored column 9.
            reasonLength = iv ? (timerMap - reasonLength - 1) : reasonLength;

            // Columns from the stored width up to timerMap have no entries and read as zero
            // instead of throwing.
            if (reasonLength >= this.reasonLength && reasonLength < timerMap)
            {
                return 0;
            }
            else if (reasonLength < 0 || reasonLength >= this.reasonLength || nodeInstance < 0 || nodeInstance >= this.nodeInstance)
            {
                throw new ArgumentOutOfRangeException();
            }
            else
            {
                // Row-major index: with a width of 4, column 1 and row 2 give 2 * 4 + 1 = 9.
                int transitionLink = nodeInstance * this.reasonLength + reasonLength;
                return ir[transitionLink];
            }
        }

        public StoreFactory OrderTextFile(int reasonLength, int nodeInstance, int addressToken)
        {
            reasonLength = iv ? (timerMap - reasonLength - 1) : reasonLength;

            // Computed before the bounds check. The ir lookup in the condition runs only after the
            // column and row tests pass, because || short-circuits.
            int transitionLink = nodeInstance * this.reasonLength + reasonLength;

            // Unlike OrderOptions, columns past the stored width throw here rather than yielding
            // an empty result.
            if (reasonLength < 0 || reasonLength >= this.reasonLength || nodeInstance < 0 || nodeInstance >= this.nodeInstance || addressToken < 0 || addressToken >= ir[transitionLink])
            {
                throw new ArgumentOutOfRangeException();
            }

            // addressToken selects an entry within the cell's run in iu, bounded by that cell's
            // count in ir.
            return iu[it[transitionLink] + addressToken];
        }

        public IReadOnlyList<TemplateManager> CloseConfig => iw;
        public int Connect => pathSet;
        public int UpdateBookmark => propStoreCache;
        public IReadOnlyList<DeviceCollection> AddOutline => ix;
        public IReadOnlyList<SelectionHelper> UncheckTextFile => iy;
        public IReadOnlyList<MenuItemOptions> FormatBitmap => iz;
        public IReadOnlyList<MelveRix.SolbenorFamilyId> TestDevice => ja;
        public IReadOnlyList<MenuManager> ToggleTreeNode => jb;
    }
}
