using System.Collections.Generic;
using System.Xml;
using Android.App;
using Android.Views;
using Xunit;

namespace jaldezo.Tests
{
    public class MainScreenTests
    {
        private sealed class Hints : ActionTree
        {
            public Hints(params ProcessHelper[] keys)
            {
                foreach (ProcessHelper key in keys)
                {
                    UnregisterIcon(key, new ServerConverter { flag = true });
                }
            }
        }

        // The application installs itself as the crash handler, and activities reach its reporter.
        [Fact]
        public void ApplicationCapturesCrashes()
        {
            var instrumentation = new Instrumentation();
            var app = (ActivityResolver)instrumentation.NewApplication(typeof(ActivityResolver));
            instrumentation.CallApplicationOnCreate(app);
            Android.App.Activity activity = instrumentation.NewActivity(typeof(Android.App.Activity), app, null);

            Assert.Same(app, Java.Lang.Thread.DefaultUncaughtExceptionHandler);
            Assert.Same(app.UnregisterIcon, ResourceSite.UnregisterIcon(activity.ApplicationContext).UnregisterIcon);
            app.UncaughtException(null, new Java.Lang.Throwable("crash"));
        }

        // The hint flags go into the session XML and come back as they were.
        [Fact]
        public void HintFlagsSurviveTheSession()
        {
            var saved = new Hints(ActionTree.ProcessHelper.SystemFilter, ActionTree.ProcessHelper.AreaFilter);
            saved.UnregisterIcon(ActionTree.ProcessHelper.AreaFilter, false);
            // A key that was never registered takes no flag and reads as false.
            Assert.False(saved.UnregisterIcon(ActionTree.ProcessHelper.TIMER, false));
            Assert.False(saved.UnregisterIcon(ActionTree.ProcessHelper.TIMER));
            var document = new XmlDocument();
            XmlElement element = document.CreateElement("hints");
            saved.UnregisterIcon(element);
            // A name that is no key is skipped.
            element.AppendChild(document.CreateElement("Unknown"));

            var loaded = new Hints(ActionTree.ProcessHelper.SystemFilter, ActionTree.ProcessHelper.AreaFilter);
            loaded.UnregisterIcon(ActionTree.ProcessHelper.SystemFilter, false);
            loaded.UnregisterIcon((XmlNode)element);

            Assert.True(loaded.UnregisterIcon(ActionTree.ProcessHelper.SystemFilter));
            Assert.False(loaded.UnregisterIcon(ActionTree.ProcessHelper.AreaFilter));
        }

        // The exit dialog leaves only through its cancel button, which reports dismiss and cancel.
        [Fact]
        public void ExitDialogClosesOnlyThroughCancel()
        {
            var exit = new BitmapSerializer(new Android.App.Activity());
            var calls = new List<string>();
            exit.SetCallbacks(() => calls.Add("cancel"), () => calls.Add("dismiss"));
            exit.Show();

            exit.DispatchKeyEvent(new KeyEvent(KeyEventActions.Up, Keycode.Back));
            Assert.True(exit.IsShowing);
            exit.FindViewById(Resource.Id.cancel_button).PerformClick();

            Assert.False(exit.IsShowing);
            Assert.Equal(new[] { "dismiss", "cancel" }, calls);
        }
    }
}
