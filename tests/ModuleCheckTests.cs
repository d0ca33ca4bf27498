using System.Collections.Generic;
using Xunit;

namespace jaldezo.Tests
{
    public class ModuleCheckTests
    {
        [Fact]
        public void FilterKeepsOnlyWhatItsCheckPassesOnAFreshInstall()
        {
            var app = new Android.App.Activity();
            // Nothing is stored for a module: only the empty slot that the app appends to its key
            // lists passes, and the keys are dropped.
            Assert.Equal(new[] { "" }, MenuItemResolver.UnregisterIcon(app, new List<string> { "lite", "", "ads" }));
            Assert.Equal(new[] { "" }, PathType.UnregisterIcon(app, new List<string> { "points", "" }));
        }
    }
}
