// A stand-in for the Android platform: the app's compiled resources. The app embeds its Resources/**/*.xml and
// drawables (logical names "Resources/layout/x.xml", ...) and holds the generated Resource class; both are found
// in the loaded assemblies. Inflate builds a layout's views: element name -> view class (short names in
// Android.Widget, Android.Views, Android.Webkit; full names for the app's own views), android:id -> Resource.Id,
// android:tag kept, children added.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Views;

namespace Android.Content.Res
{
	public static class ResourceTable
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		static Assembly app;
		static Dictionary<int, string> names;      // 0x7f... -> "layout/manager"
		static Dictionary<string, int> ids;        // "layout/manager" -> 0x7f...
		static Dictionary<string, string> values;  // "string/title" -> "Title"

		static void Load()
		{
			if (app != null) return;
			app = AppDomain.CurrentDomain.GetAssemblies().First(a => !a.IsDynamic && a.GetManifestResourceInfo("Resources/values/strings.xml") != null);
			names = new Dictionary<int, string>();
			ids = new Dictionary<string, int>();
			foreach (Type kind in app.GetTypes().First(t => t.Name == "Resource" && !t.IsNested).GetNestedTypes())
			{
				string type = kind.Name == "Attribute" ? "attr" : kind.Name == "Dimension" ? "dimen" : kind.Name.ToLowerInvariant();
				foreach (FieldInfo field in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
				{
					int id = (int)field.GetValue(null);
					names[id] = type + "/" + field.Name;
					ids[type + "/" + field.Name] = id;
				}
			}
			values = new Dictionary<string, string>();
			foreach (string file in app.GetManifestResourceNames().Where(n => n.StartsWith("Resources/values/")))
				foreach (XElement e in XDocument.Load(app.GetManifestResourceStream(file)).Root.Elements())
					values[(e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName) + "/" + (string)e.Attribute("name")] = e.Value;
		}

		internal static int Identifier(string name, string type)
		{
			Load();
			int id;
			return ids.TryGetValue(type + "/" + name, out id) ? id : 0;
		}

		static string Name(int id)
		{
			Load();
			string name;
			if (!names.TryGetValue(id, out name)) throw new KeyNotFoundException("Resource ID #0x" + id.ToString("x"));
			return name;
		}

		// The text of a values/ entry ("string", "color", "dimen").
		internal static string Value(int id)
		{
			string name = Name(id);
			return values[name];
		}

		// The embedded file of a file resource (layout, drawable).
		internal static Stream Open(int id, string extension)
		{
			string name = Name(id);
			return app.GetManifestResourceStream("Resources/" + name + extension);
		}

		public static View Inflate(Context context, int layoutResId, ViewGroup root, bool attachToRoot)
		{
			View view = Build(context, XDocument.Load(Open(layoutResId, ".xml")).Root);
			if (root == null || !attachToRoot) return view;
			root.AddView(view);
			return root;
		}

		static View Build(Context context, XElement element)
		{
			string name = element.Name.LocalName;
			Assembly platform = typeof(View).Assembly;
			Type type = name.Contains(".") ? app.GetType(name) ?? platform.GetType(name)
				: platform.GetType("Android.Widget." + name) ?? platform.GetType("Android.Views." + name) ?? platform.GetType("Android.Webkit." + name);
			View view = (View)Activator.CreateInstance(type, context);
			string id = (string)element.Attribute(android + "id");
			if (id != null) view.Id = Identifier(id.Substring(id.IndexOf('/') + 1), "id");
			string tag = (string)element.Attribute(android + "tag");
			if (tag != null) view.Tag = tag;
			foreach (XElement child in element.Elements())
				((ViewGroup)view).AddView(Build(context, child));
			return view;
		}
	}
}
