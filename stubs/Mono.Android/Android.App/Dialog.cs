// Stand-in for the Android platform (Mono.Android): Dialog keeps its content views, window and showing state;
// Show/Hide/Dismiss change that state, Dismiss raises DismissEvent and the dismiss listener. The host hands it
// keys through DispatchKeyEvent: the key listener first, then Back (on key up) dismisses a cancelable dialog.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.App
{
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		readonly List<View> contentViews = new List<View>();
		IDialogInterfaceOnDismissListener dismissListener;
		IDialogInterfaceOnKeyListener keyListener;

		public Dialog(Context context, int themeResId) { Context = context; Window = new Window(context); }

		public Context Context { get; private set; }
		public Window Window { get; private set; }

		public bool IsShowing { get; private set; }
		bool cancelable = true, canceledOnTouchOutside = true;

		public event EventHandler DismissEvent;

		public virtual void Show() { IsShowing = true; }

		public void Hide() { IsShowing = false; }

		public void Dismiss()
		{
			if (!IsShowing) return;
			IsShowing = false;
			dismissListener?.OnDismiss(this);
			DismissEvent?.Invoke(this, EventArgs.Empty);
		}

		public void SetCancelable(bool flag) { cancelable = flag; }

		public void SetCanceledOnTouchOutside(bool cancel) { canceledOnTouchOutside = cancel; }

		public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { dismissListener = listener; }

		public void SetOnKeyListener(IDialogInterfaceOnKeyListener listener) { keyListener = listener; }

		public virtual bool DispatchKeyEvent(KeyEvent e)
		{
			if (keyListener != null && keyListener.OnKey(this, e.KeyCode, e))
				return true;
			if (e.KeyCode != Keycode.Back)
				return false;
			if (e.Action == KeyEventActions.Up && cancelable)
				Dismiss();
			return true;
		}

		public void SetContentView(View view) { contentViews.Clear(); contentViews.Add(view); }

		public void AddContentView(View view, ViewGroup.LayoutParams @params)
		{
			view.LayoutParameters = @params;
			contentViews.Add(view);
		}

		public View FindViewById(int id)
		{
			foreach (View view in contentViews)
			{
				View found = view.FindViewById(id);
				if (found != null) return found;
			}
			return null;
		}
	}
}
