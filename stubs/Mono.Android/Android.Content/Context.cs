// Stand-in for the Android platform (Mono.Android): Context and ContextWrapper.
// Files live under one folder of this machine: Context.RootDirectory (default <temp>/jaldezo-app),
// with FilesDir = <root>/files and GetDatabasePath(name) = <root>/databases/<name>; folders are made on demand.
// Assets are read from Context.AssetsDirectory (default "Assets" next to the app).
// Shared preferences are kept in memory per name for the whole process, as the app's single process would.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string LayoutInflaterService = "layout_inflater";
		public const string ClipboardService = "clipboard";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";

		public static string RootDirectory { get; } = Path.Combine(Path.GetTempPath(), "jaldezo-app");
		public static string AssetsDirectory { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets");
		public static string AppPackageName { get; } = "com.jaldezo.app";

		static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences>();
		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();

		Android.Content.Res.Resources resources;

		public virtual Context ApplicationContext { get { return this; } }

		public virtual string PackageName { get { return AppPackageName; } }

		public virtual Android.Content.PM.PackageManager PackageManager { get { return new Android.Content.PM.PackageManager(); } }

		public virtual Android.Content.Res.AssetManager Assets { get { return new Android.Content.Res.AssetManager(); } }

		public virtual ContentResolver ContentResolver { get { return new ContentResolver(); } }

		public virtual Android.Content.Res.Resources Resources { get { return resources ?? (resources = new Android.Content.Res.Resources(this)); } }

		public virtual Java.IO.File FilesDir { get { return new Java.IO.File(Directory.CreateDirectory(Path.Combine(RootDirectory, "files")).FullName); } }

		public virtual Java.IO.File GetDatabasePath(string name)
		{
			string path = Path.Combine(RootDirectory, "databases", name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			return new Java.IO.File(path);
		}

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			lock (preferences)
			{
				SharedPreferences prefs;
				if (!preferences.TryGetValue(name ?? "", out prefs))
					preferences[name ?? ""] = prefs = new SharedPreferences();
				return prefs;
			}
		}

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			switch (name)
			{
				case LayoutInflaterService: return Android.Views.LayoutInflater.From(this);
				case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
			}
			lock (services)
			{
				Java.Lang.Object service;
				if (!services.TryGetValue(name, out service))
				{
					switch (name)
					{
						case ClipboardService: service = new ClipboardManager(); break;
						case ConnectivityService: service = new Android.Net.ConnectivityManager(); break;
						default: return null;
					}
					services[name] = service;
				}
				return service;
			}
		}

		// Recorded for the host in Android.App.Instrumentation.StartedActivities; nothing is started here.
		public virtual void StartActivity(Intent intent)
		{
			Android.App.Instrumentation.Record(this, intent, -1);
		}
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper(Context baseContext) { BaseContext = baseContext; }

		public Context BaseContext { get; private set; }

		public override Context ApplicationContext { get { return BaseContext != null ? BaseContext.ApplicationContext : this; } }
	}

	public enum FileCreationMode
	{
		Private = 0,
		WorldReadable = 1,
		WorldWriteable = 2,
		Append = 32768,
		MultiProcess = 4,
		EnableWriteAheadLogging = 8,
	}
}
