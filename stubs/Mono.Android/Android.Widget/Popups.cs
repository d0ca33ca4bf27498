// A stand-in for the Android platform (Android.Widget): a popup window and a toast keep what they show and whether
// they are showing; nothing appears on a screen.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
	public class PopupWindow : Java.Lang.Object
	{
		public PopupWindow(View contentView, int width, int height) { ContentView = contentView; Width = width; Height = height; }

		public View ContentView { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }
		public Drawable Background { get; private set; }
		public bool IsShowing { get; private set; }
		public GravityFlags Gravity { get; private set; }
		public int X { get; private set; }
		public int Y { get; private set; }

		public void SetBackgroundDrawable(Drawable background) { Background = background; }

		public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y)
		{
			Gravity = gravity; X = x; Y = y;
			IsShowing = true;
		}

		public void Dismiss() { IsShowing = false; }
	}

	public class Toast : Java.Lang.Object
	{
		Toast(Context context, string text, ToastLength duration) { Context = context; Text = text; Duration = duration; }

		public Context Context { get; private set; }
		public string Text { get; private set; }
		public ToastLength Duration { get; private set; }

		public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(context, text, duration); }

		public void Show() { }
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}
}
