// A stand-in for the Android platform (Android.Views.LayoutInflater): builds views from the resource table's layouts.
using Android.Content;

namespace Android.Views
{
	public class LayoutInflater : Java.Lang.Object
	{
		public LayoutInflater(Context context) { Context = context; }

		public Context Context { get; }

		public static LayoutInflater From(Context context) => new LayoutInflater(context);

		public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
		public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Android.Content.Res.ResourceTable.Inflate(Context, resource, root, attachToRoot);
	}
}
