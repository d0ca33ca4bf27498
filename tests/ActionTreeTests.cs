using System.Xml;
using Xunit;

namespace jaldezo.Tests
{
    public class ActionTreeTests
    {
        private sealed class Flags : ActionTree
        {
            public Flags(params ProcessHelper[] keys)
            {
                foreach (ProcessHelper key in keys)
                {
                    UnregisterIcon(key, new ServerConverter());
                }
            }
        }

        [Fact]
        public void OnlyRegisteredKeysTakeAFlag()
        {
            Flags flags = new Flags(ActionTree.ProcessHelper.CONFIG);
            Assert.True(flags.UnregisterIcon(ActionTree.ProcessHelper.CONFIG, true));
            Assert.False(flags.UnregisterIcon(ActionTree.ProcessHelper.TIMER, true));
            Assert.True(flags.UnregisterIcon(ActionTree.ProcessHelper.CONFIG));
            Assert.False(flags.UnregisterIcon(ActionTree.ProcessHelper.TIMER));
        }
    }
}
