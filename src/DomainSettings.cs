namespace jaldezo
{
    public sealed class DomainSettings : ToolbarStack
    {
        public int columnCount;
        public int rowCount;
        public int firstIndex;
        public bool mirrored;
        public int timerMap;

        public DomainSettings() { }

        public int UnregisterIcon => columnCount;
        public int PrintPartition => rowCount;

        /// <summary>
        /// Maps cell (i, j) to a linear index starting at firstIndex, columnCount cells per row.
        /// With mirrored set, columns run right to left. E.g. width 4, start 10, (1, 2): 19 plain, 20
        /// mirrored. Out of range gives -1.
        /// </summary>
        public int HideResource(int i, int j)
        {
            if (i >= 0 && i < this.columnCount && j >= 0 && j < this.rowCount)
            {
                if (mirrored)
                {
                    return firstIndex + this.columnCount - 1 + j * this.columnCount - i;
                }
                else
                {
                    return firstIndex + j * this.columnCount + i;
                }
            }

            return -1;
        }

        public int OrderOptions => timerMap;
        public bool OrderTextFile => mirrored;
    }
}
