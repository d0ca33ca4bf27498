namespace jaldezo
{
    public sealed class ToolboxToken : DialogDesigner<int, DialogHelper, DatabaseConverter>
    {
        private QueueStream stream;

        public ToolboxToken(int fss, ProjectTree me, DatabaseConverter db, QueueStream ks) : base(fss, me, db)
        {
            this.stream = ks;
        }

        /// <summary>
        /// Each step up of the counter is matched by stream.AddRef(), so the two stay in step.
        /// </summary>
        protected override void UnregisterIcon()
        {
            int sr = CloseConfig + 1;
            CloseConfig = sr;
            stream.AddRef();
        }

        /// <summary>
        /// Mirror of the step up: the counter drops and stream.OrderOptions() is called.
        /// </summary>
        protected override void PrintPartition()
        {
            int sr = CloseConfig - 1;
            CloseConfig = sr;
            stream.OrderOptions();
        }
    }
}
