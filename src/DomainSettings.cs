namespace jaldezo
{
    public sealed class DomainSettings : ToolbarStack
    {
        public int reasonLength;
        public int nodeInstance;
        public int addressToken;
        public bool lu;
        public int timerMap;

        public DomainSettings() { }

        public int UnregisterIcon => reasonLength;
        public int PrintPartition => nodeInstance;

        /// <summary>
        /// Maps cell (i, j) to a linear index starting at addressToken, reasonLength cells per row.
        /// With lu set, columns run right to left. E.g. width 4, start 10, (1, 2): 19 plain, 20
        /// mirrored. Out of range gives -1.
        /// </summary>
        public int HideResource(int i, int j)
        {
            if (i >= 0 && i < this.reasonLength && j >= 0 && j < this.nodeInstance)
            {
                if (lu)
                {
                    return addressToken + this.reasonLength - 1 + j * this.reasonLength - i;
                }
                else
                {
                    return addressToken + j * this.reasonLength + i;
                }
            }

            return -1;
        }

        public int OrderOptions => timerMap;
        public bool OrderTextFile => lu;
    }
}
