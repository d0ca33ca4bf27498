// Stand-in for the Android platform (Mono.Android): Instrumentation is how the host (start program, tests)
// plays Android's part: it makes the application and activities and calls their lifecycle methods, with
// Android's method names. Added for the host, not in Android: NewApplication/NewActivity take a .NET type, and
// StartedActivities records every StartActivity and StartActivityForResult (request code -1 for StartActivity), oldest first.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public class Instrumentation : Java.Lang.Object
	{
		public sealed class StartedActivity
		{
			internal StartedActivity(Context source, Intent intent, int requestCode) { Source = source; Intent = intent; RequestCode = requestCode; }
			public Context Source { get; private set; }
			public Intent Intent { get; private set; }
			public int RequestCode { get; private set; }
		}

		public static readonly List<StartedActivity> StartedActivities = new List<StartedActivity>();

		internal static void Record(Context source, Intent intent, int requestCode)
		{
			lock (StartedActivities) StartedActivities.Add(new StartedActivity(source, intent, requestCode));
		}

		// Through Android's (IntPtr, JniHandleOwnership) constructor, which the application type must have.
		public Application NewApplication(Type applicationType)
		{
			return (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
		}

		public Activity NewActivity(Type activityType, Application application, Intent intent)
		{
			var activity = (Activity)Activator.CreateInstance(activityType);
			activity.Application = application;
			activity.Intent = intent;
			return activity;
		}

		public void CallApplicationOnCreate(Application app) { app.OnCreate(); }
		public void CallActivityOnCreate(Activity activity, Bundle icicle) { activity.PerformCreate(icicle); }
		public void CallActivityOnStart(Activity activity) { activity.PerformStart(); }
		public void CallActivityOnResume(Activity activity) { activity.PerformResume(); }
	}
}
