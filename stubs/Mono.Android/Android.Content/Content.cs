// Stand-in for the Android platform (Mono.Android): shared preferences (in memory), the clipboard service,
// the content resolver (a content Uri here is a file path or file: Uri on this machine) and dialog interfaces.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;

namespace Android.Content
{
	public interface ISharedPreferences : IJavaObject
	{
		bool Contains(string key);
		ISharedPreferencesEditor Edit();
		bool GetBoolean(string key, bool defValue);
		int GetInt(string key, int defValue);
		long GetLong(string key, long defValue);
		string GetString(string key, string defValue);
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		bool Commit();
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor PutLong(string key, long value);
		ISharedPreferencesEditor PutString(string key, string value);
	}

	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
		public ISharedPreferencesEditor Edit() { return new Editor(this); }
		public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }
		public int GetInt(string key, int defValue) { return Get(key, defValue); }
		public long GetLong(string key, long defValue) { return Get(key, defValue); }
		public string GetString(string key, string defValue) { return Get(key, defValue); }

		T Get<T>(string key, T defValue)
		{
			object v;
			lock (values)
				if (!values.TryGetValue(key, out v)) return defValue;
			if (v is T) return (T)v;
			throw new InvalidCastException(key);
		}

		// Edits are kept apart until Commit/Apply, as on Android.
		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences owner;
			readonly Dictionary<string, object> changes = new Dictionary<string, object>();

			public Editor(SharedPreferences owner) { this.owner = owner; }

			public bool Commit()
			{
				lock (owner.values)
				{
					foreach (var change in changes)
					{
						if (change.Value == null) owner.values.Remove(change.Key);
						else owner.values[change.Key] = change.Value;
					}
				}
				changes.Clear();
				return true;
			}
			public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value; return this; }
			public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value; return this; }
			public ISharedPreferencesEditor PutLong(string key, long value) { changes[key] = value; return this; }
			public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
		}
	}

	public class ClipData : Java.Lang.Object
	{
		public class Item : Java.Lang.Object
		{
			public Item(string text) { Text = text; }
			public string Text { get; private set; }
		}

		readonly List<Item> items = new List<Item>();

		public ClipData(ClipDescription description, Item item) { Description = description; items.Add(item); }

		public ClipDescription Description { get; private set; }
		public Item GetItemAt(int index) { return items[index]; }

		public static ClipData NewPlainText(string label, string text)
		{
			return new ClipData(new ClipDescription(label, new[] { ClipDescription.MimetypeTextPlain }), new Item(text));
		}
	}

	public class ClipDescription : Java.Lang.Object
	{
		public const string MimetypeTextPlain = "text/plain";

		readonly string[] mimeTypes;

		public ClipDescription(string label, string[] mimeTypes) { this.mimeTypes = mimeTypes; }

		public bool HasMimeType(string mimeType)
		{
			foreach (string type in mimeTypes)
				if (type == mimeType || mimeType == "*/*" || (mimeType.EndsWith("/*") && type.StartsWith(mimeType.Substring(0, mimeType.Length - 1))))
					return true;
			return false;
		}
	}

	// The clipboard service: one per process, it keeps the clip set last.
	public class ClipboardManager : Java.Lang.Object
	{
		internal ClipboardManager() { }

		public ClipData PrimaryClip { get; set; }
		public bool HasPrimaryClip { get { return PrimaryClip != null; } }
		public ClipDescription PrimaryClipDescription { get { return PrimaryClip?.Description; } }
	}

	public class ContentResolver : Java.Lang.Object
	{
		internal ContentResolver() { }

		static string PathOf(Android.Net.Uri uri)
		{
			string s = uri.ToString();
			return s.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new System.Uri(s).LocalPath : s;
		}

		public Stream OpenInputStream(Android.Net.Uri uri)
		{
			string path = PathOf(uri);
			if (!File.Exists(path))
				throw new Java.IO.FileNotFoundException(uri.ToString());
			return File.OpenRead(path);
		}

		public Stream OpenOutputStream(Android.Net.Uri uri, string mode)
		{
			return new FileStream(PathOf(uri), mode.Contains("a") ? FileMode.Append : FileMode.Create, FileAccess.Write);
		}
	}

	public interface IDialogInterface : IJavaObject
	{
		void Dismiss();
	}

	public interface IDialogInterfaceOnDismissListener : IJavaObject
	{
		void OnDismiss(IDialogInterface dialog);
	}

	public interface IDialogInterfaceOnKeyListener : IJavaObject
	{
		bool OnKey(IDialogInterface dialog, Android.Views.Keycode keyCode, Android.Views.KeyEvent e);
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; private set; }
	}
}
