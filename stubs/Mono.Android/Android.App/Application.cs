// Stand-in for the Android platform (Mono.Android): Application and Service.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	public class Application : ContextWrapper
	{
		public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(null) { }

		public virtual void OnCreate() { }
	}

	public abstract class Service : ContextWrapper
	{
		protected Service() : base(null) { }
	}
}
