namespace jaldezo
{
    public sealed class ToolboxToken : DialogDesigner<int, DialogHelper, DatabaseConverter>
    {
        private QueueStream stream;

        public ToolboxToken(int fss, ProjectTree me, DatabaseConverter db, QueueStream queueStream) : base(fss, me, db)
        {
            this.stream = queueStream;
        }

        /// <summary>
        /// Each step up of the counter is matched by stream.AddRef(), so the two stay in step.
        /// </summary>
        protected override void UnregisterIcon()
        {
            int incremented = CloseConfig + 1;
            CloseConfig = incremented;
            stream.AddRef();
        }

        /// <summary>
        /// Mirror of the step up: the counter drops and stream.OrderOptions() is called.
        /// </summary>
        protected override void PrintPartition()
        {
            int decremented = CloseConfig - 1;
            CloseConfig = decremented;
            stream.OrderOptions();
        }
    }
}
