/*
 * Cell object that FunctionTree builds for each key. Its two counter overrides raise and lower the
 * inherited CloseConfig by one, and OrderTextFile calls PrintPartition on the inherited Instance.
 */
namespace jaldezo
{
    public sealed class DiskHelper : DialogDesigner<GroupSerializer, GroupSettings, DirectoryConverter>
    {
        public DiskHelper(GroupSerializer s, FunctionTree mq, DirectoryConverter cm) : base(s, mq, cm)
        {
        }

        protected override void UnregisterIcon()
        {
            int sp = CloseConfig + 1;
            CloseConfig = sp;
        }

        protected override void PrintPartition()
        {
            int sp = CloseConfig - 1;
            CloseConfig = sp;
        }

        protected override void OrderTextFile()
        {
            Instance.PrintPartition();
        }
    }
}
