// Stand-in for the Android platform (Mono.Android): Intent keeps what it is given; nothing resolves it here.
// Started intents are recorded for the host in Android.App.Instrumentation.StartedActivities.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ActionCreateDocument = "android.intent.action.CREATE_DOCUMENT";
		public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraIntent = "android.intent.extra.INTENT";

		readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent(Context packageContext, Type type) { ComponentContext = packageContext; ComponentType = type; }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string DataString { get { return Data?.ToString(); } }
		public string Scheme { get { return Data?.Scheme; } }
		public string Type { get; set; }
		public readonly List<string> Categories = new List<string>();
		// The explicit component: the context that built the intent and the activity class named.
		public Context ComponentContext { get; private set; }
		public Type ComponentType { get; private set; }

		public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
		public Intent SetType(string type) { Type = type; return this; }
		public Intent AddCategory(string category) { Categories.Add(category); return this; }

		public Intent PutExtra(string name, bool value) { extras[name] = value; return this; }
		public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
		public Intent PutExtra(string name, string[] value) { extras[name] = value; return this; }
		public Intent PutExtra(string name, Intent value) { extras[name] = value; return this; }

		public bool GetBooleanExtra(string name, bool defaultValue) { object v; return extras.TryGetValue(name, out v) && v is bool ? (bool)v : defaultValue; }
		public string GetStringExtra(string name) { object v; extras.TryGetValue(name, out v); return v as string; }

		public static Intent CreateChooser(Intent target, string title)
		{
			return new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
		}
	}

	public class ActivityNotFoundException : Java.Lang.RuntimeException
	{
		public ActivityNotFoundException(string message) : base(message) { }
	}
}
