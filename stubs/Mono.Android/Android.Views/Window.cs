// A stand-in for the Android platform (Android.Views): the window of an activity or dialog keeps its flags, gravity,
// size and soft-input mode in its attributes; the window manager gives one display.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public class Window : Java.Lang.Object
	{
		public Window(Context context) { Context = context; WindowManager = new WindowManagerImpl(); }

		public Context Context { get; private set; }
		// The window's root view: the content view that its activity set. The host draws it.
		public View DecorView { get { return (Context as Android.App.Activity)?.ContentView; } }
		public IWindowManager WindowManager { get; private set; }
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();

		public void AddFlags(WindowManagerFlags flags) { Attributes.Flags |= flags; }
		public void ClearFlags(WindowManagerFlags flags) { Attributes.Flags &= ~flags; }
		public void SetGravity(GravityFlags gravity) { Attributes.Gravity = gravity; }
		public void SetLayout(int width, int height) { Attributes.Width = width; Attributes.Height = height; }
		public void SetSoftInputMode(SoftInput mode) { Attributes.SoftInputMode = mode; }

		sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
		{
			public Display DefaultDisplay { get; } = new Display();
		}
	}

	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }

		public WindowManagerFlags Flags { get; set; }
		public GravityFlags Gravity { get; set; }
		public SoftInput SoftInputMode { get; set; }
		public int Y { get; set; }
	}

	public interface IWindowManager : IViewManager
	{
		Display DefaultDisplay { get; }
	}

	public class Display : Java.Lang.Object
	{
		internal Display() { }

		public SurfaceOrientation Rotation { get; }
	}

	public enum SurfaceOrientation
	{
		Rotation0 = 0,
		Rotation90 = 1,
		Rotation180 = 2,
		Rotation270 = 3,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		DimBehind = 2,
		NotFocusable = 8,
		NotTouchable = 16,
		NotTouchModal = 32,
		KeepScreenOn = 128,
		LayoutInScreen = 256,
		LayoutNoLimits = 512,
		Fullscreen = 1024,
		ForceNotFullscreen = 2048,
		AltFocusableIm = 131072,
		WatchOutsideTouch = 262144,
	}

	[Flags]
	public enum SoftInput
	{
		StateUnspecified = 0,
		StateUnchanged = 1,
		StateHidden = 2,
		StateAlwaysHidden = 3,
		StateVisible = 4,
		StateAlwaysVisible = 5,
		AdjustUnspecified = 0,
		AdjustResize = 16,
		AdjustPan = 32,
		AdjustNothing = 48,
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		CenterHorizontal = 1,
		Left = 3,
		Right = 5,
		FillHorizontal = 7,
		CenterVertical = 16,
		Center = 17,
		Top = 48,
		Bottom = 80,
		FillVertical = 112,
		Fill = 119,
		Start = 8388611,
		End = 8388613,
	}

	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { ThemeResId = themeResId; }

		public int ThemeResId { get; private set; }
	}
}
