// The start: does Android's part for the app and no more. Through the stand-in's Instrumentation it makes the
// app's own application (ActivityResolver) and launcher activity (ConditionInfo), runs their lifecycle, draws the
// window once, drives the main looper until no message is left, and reports how the run ended; an exception that
// ends the run goes first to the app's uncaught-exception handler, as on Android.
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace jaldezo.Start
{
	static class Program
	{
		// Bounds the looper: a periodic timer re-posts itself, so the queue may never empty.
		const int MaxMessages = 10000;

		static int Main()
		{
			var instrumentation = new Instrumentation();
			string stage = "ActivityResolver";
			try
			{
				Application application = instrumentation.NewApplication(typeof(ActivityResolver));
				stage = "ActivityResolver.OnCreate";
				instrumentation.CallApplicationOnCreate(application);
				stage = "ConditionInfo";
				Android.App.Activity activity = instrumentation.NewActivity(typeof(ConditionInfo), application, new Intent("android.intent.action.MAIN"));
				stage = "ConditionInfo.OnCreate";
				instrumentation.CallActivityOnCreate(activity, null);
				stage = "ConditionInfo.OnStart";
				instrumentation.CallActivityOnStart(activity);
				stage = "ConditionInfo.OnResume";
				instrumentation.CallActivityOnResume(activity);
				stage = "first draw";
				activity.Window.DecorView?.Draw(new Android.Graphics.Canvas());
				stage = "main looper";
				int handled = Looper.MainLooper.RunAll(MaxMessages);
				Console.WriteLine(Looper.MainLooper.IsIdle
					? string.Format("Ran to the end: {0} messages handled, none left.", handled)
					: string.Format("Stopped after {0} messages with messages still queued.", handled));
				return 0;
			}
			catch (Exception e)
			{
				// As Android does with an exception uncaught on the main thread, the app's handler gets it first.
				Java.Lang.Thread.DefaultUncaughtExceptionHandler?.UncaughtException(new Java.Lang.Thread(), Java.Lang.Throwable.FromException(e));
				Console.WriteLine("Stopped in {0}: {1}", stage, e);
				return 1;
			}
		}
	}
}
