// Stand-in for the Android platform (Mono.Android): AlertDialog builds Android's plain alert layout: a title,
// a message TextView (id "message", as android:id/message, looked up through Resources.GetIdentifier) and the
// buttons set. Clicking a button runs its handler, then dismisses the dialog.
using System;
using Android.Content;
using Android.Widget;

namespace Android.App
{
	public class AlertDialog : Dialog
	{
		public const int ButtonPositive = -1;
		public const int ButtonNegative = -2;

		readonly LinearLayout root;
		readonly TextView title, message;

		protected AlertDialog(Context context) : base(context, 0)
		{
			root = new LinearLayout(context);
			title = new TextView(context);
			message = new TextView(context) { Id = context.Resources.GetIdentifier("message", "id", "android") };
			root.AddView(title);
			root.AddView(message);
			SetContentView(root);
		}

		void AddButton(string text, EventHandler<DialogClickEventArgs> handler, int which)
		{
			var button = new Button(Context) { Text = text };
			button.Click += (sender, e) =>
			{
				handler?.Invoke(this, new DialogClickEventArgs(which));
				Dismiss();
			};
			root.AddView(button);
		}

		public class Builder : Java.Lang.Object
		{
			readonly Context context;
			string title, message;
			bool cancelable = true;
			string positiveText, negativeText;
			EventHandler<DialogClickEventArgs> positiveHandler, negativeHandler;

			public Builder(Context context) { this.context = context; }

			public Builder SetTitle(string title) { this.title = title; return this; }
			public Builder SetMessage(string message) { this.message = message; return this; }
			public Builder SetCancelable(bool cancelable) { this.cancelable = cancelable; return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { positiveText = text; positiveHandler = handler; return this; }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { negativeText = text; negativeHandler = handler; return this; }

			public AlertDialog Create()
			{
				var dialog = new AlertDialog(context);
				dialog.title.Text = title;
				dialog.message.Text = message;
				dialog.SetCancelable(cancelable);
				if (positiveText != null) dialog.AddButton(positiveText, positiveHandler, ButtonPositive);
				if (negativeText != null) dialog.AddButton(negativeText, negativeHandler, ButtonNegative);
				return dialog;
			}

			public AlertDialog Show()
			{
				AlertDialog dialog = Create();
				dialog.Show();
				return dialog;
			}
		}
	}
}
