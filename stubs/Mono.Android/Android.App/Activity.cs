// Stand-in for the Android platform (Mono.Android): Activity. Nothing runs its lifecycle by itself: the host
// creates it with Instrumentation.NewActivity and calls Instrumentation.CallActivityOnCreate/Start/Resume.
// Started intents are recorded in Instrumentation.StartedActivities; Finish() only marks it (IsFinishing).
// The host hands it input through the public DispatchTouchEvent, OnKeyDown and OnBackPressed.
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public class Activity : ContextThemeWrapper
	{
		Window window;
		View contentView;

		public Activity() : base(null, 0) { }

		public Application Application { get; internal set; }

		public override Context ApplicationContext { get { return (Context)Application ?? this; } }

		public Intent Intent { get; set; }

		public bool IsFinishing { get; private set; }

		public Window Window { get { return window ?? (window = new Window(this)); } }

		public IWindowManager WindowManager { get { return Window.WindowManager; } }

		public void SetContentView(View view) { contentView = view; }

		internal View ContentView { get { return contentView; } }

		public virtual void Finish() { IsFinishing = true; }

		public virtual void StartActivityForResult(Intent intent, int requestCode)
		{
			Instrumentation.Record(this, intent, requestCode);
		}

		public virtual bool DispatchTouchEvent(MotionEvent ev) { return contentView != null && contentView.DispatchTouchEvent(ev); }

		public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) { return false; }

		public virtual void OnBackPressed() { Finish(); }

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

		internal void PerformCreate(Bundle savedInstanceState) { OnCreate(savedInstanceState); }
		internal void PerformStart() { OnStart(); }
		internal void PerformResume() { OnResume(); }
	}

	public enum Result
	{
		Canceled = 0,
	}
}
