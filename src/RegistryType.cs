using System;
using System.Collections.Generic;

namespace jaldezo
{
    /// <summary>
    /// Table looked up by column and row, stored row-major. cellCounts holds a count per cell, and cellStarts holds
    /// each cell's start offset into panels.
    /// </summary>
    public sealed class RegistryType : NetworkContext
    {
        public int storedColumnCount;
        public int rowCount;
        public int cellSize;
        public int columnCount;
        public int[] cellCounts;
        public int[] cellStarts;
        public EditorEditor[] panels;
        public bool mirrored;
        public List<ActivityStream> icons;
        public int pathSet;
        public int propStoreCache;
        public List<IconHelper> variables;
        public List<Toolbox> banks;
        public List<ConnectionInfo> motions;
        public List<MelveRix.SolbenorFamilyId> missingFamilies;
        public List<BookmarkHelper> buttons;

        //Properties
        public int UnregisterIcon => columnCount;
        public int PrintPartition => rowCount;
        public int HideResource => cellSize;
        
        //Public
        public int OrderOptions(int column, int row)
        {
            // When mirrored is set, columns are mirrored: column c maps to columnCount - c - 1. With
            // columnCount 10, column 0 reads stored column 9.
            column = mirrored ? (columnCount - column - 1) : column;

            // Columns from the stored width up to columnCount have no entries and read as zero
            // instead of throwing.
            if (column >= this.storedColumnCount && column < columnCount)
            {
                return 0;
            }
            else if (column < 0 || column >= this.storedColumnCount || row < 0 || row >= this.rowCount)
            {
                throw new ArgumentOutOfRangeException();
            }
            else
            {
                // Row-major index: with a width of 4, column 1 and row 2 give 2 * 4 + 1 = 9.
                int cellIndex = row * this.storedColumnCount + column;
                return cellCounts[cellIndex];
            }
        }

        public StoreFactory OrderTextFile(int columnIndex, int rowIndex, int index)
        {
            columnIndex = mirrored ? (columnCount - columnIndex - 1) : columnIndex;

            // Computed before the bounds check. The cellCounts lookup in the condition runs only after the
            // column and row tests pass, because || short-circuits.
            int cell = rowIndex * this.storedColumnCount + columnIndex;

            // Unlike OrderOptions, columns past the stored width throw here rather than yielding
            // an empty result.
            if (columnIndex < 0 || columnIndex >= this.storedColumnCount || rowIndex < 0 || rowIndex >= this.rowCount || index < 0 || index >= cellCounts[cell])
            {
                throw new ArgumentOutOfRangeException();
            }

            // index selects an entry within the cell's run in panels, bounded by that cell's
            // count in cellCounts.
            return panels[cellStarts[cell] + index];
        }

        public IReadOnlyList<TemplateManager> CloseConfig => icons;
        public int Connect => pathSet;
        public int UpdateBookmark => propStoreCache;
        public IReadOnlyList<DeviceCollection> AddOutline => variables;
        public IReadOnlyList<SelectionHelper> UncheckTextFile => banks;
        public IReadOnlyList<MenuItemOptions> FormatBitmap => motions;
        public IReadOnlyList<MelveRix.SolbenorFamilyId> TestDevice => missingFamilies;
        public IReadOnlyList<MenuManager> ToggleTreeNode => buttons;
    }
}
