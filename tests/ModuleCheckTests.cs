using System.Collections.Generic;
using Xunit;

namespace jaldezo.Tests
{
    public class ModuleCheckTests
    {
        [Fact]
        public void FilterKeepsOnlyTheKeysStoredInTheAppsPreferences()
        {
            var app = new Android.App.Activity();
            // Nothing is stored for a module: only the empty slot that the app appends to its key
            // lists passes, and the keys are dropped.
            Assert.Equal(new[] { "" }, MenuItemResolver.UnregisterIcon(app, new List<string> { "lite", "", "ads" }));
            // A key stored under its own value passes its check.
            var preferences = app.GetSharedPreferences(app.PackageName, Android.Content.FileCreationMode.Private);
            preferences.Edit().PutString("points", "points").Commit();
            try
            {
                Assert.Equal(new[] { "points", "" }, MenuHelper.UnregisterIcon(app, new List<string> { "points", "lite", "" }));
            }
            finally
            {
                preferences.Edit().PutString("points", null).Commit();
            }
        }
    }
}
