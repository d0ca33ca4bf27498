// A stand-in for the Android platform (Android.Views.InputMethods): there is no soft keyboard here to show or hide.
using System;

namespace Android.Views.InputMethods
{
	public sealed class InputMethodManager : Java.Lang.Object
	{
		internal InputMethodManager() { }

		public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { return false; }
	}

	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}

	[Flags]
	public enum ImeAction
	{
		ImeNull = 0,
		Unspecified = 0,
		None = 1,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6,
		Previous = 7,
		ImeMaskAction = 255,
	}
}
