/*
 * Shows a progress-style dialog that neither the back key nor an outside touch can close. Its
 * layout holds a message text and a cancel button. Callers set the message through UnregisterIcon
 * and register callbacks with SetCallbacks. The cancel button dismisses the dialog and then calls
 * the cancel callback. Every dismissal, whichever path causes it, reaches the dismiss callback
 * through DismissEvent.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Android.Views.InputMethods;
using Android.Text;

namespace jaldezo
{
    public sealed class BitmapSerializer : Android.App.Dialog
    {
        private View contentView;
        public delegate void Callback();
        Callback cancelCallback;
        Callback dismissCallback;
        /// <summary>
        /// Write-only: assigning it replaces the text of the message view in the inflated layout,
        /// and there is no getter.
        /// </summary>
        public string UnregisterIcon
        {
            set
            {
                this.contentView.FindViewById<TextView>(Resource.Id.message).Text = value;
            }
        }
        /// <summary>
        /// A string carried with the dialog for callers; nothing in this class reads it.
        /// </summary>
        string data;
        public string Data
        {
            get { return data; }
            set { data = value; }
        }
        public BitmapSerializer(Context context) : base(context, Resource.Style.ProgressDialogTheme)
        {
            SetCancelable(false);
            SetCanceledOnTouchOutside(false);
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            this.contentView = inflater.Inflate(Resource.Layout.blue_loader_layout, null, false);
            SetContentView(this.contentView);
            this.contentView.FindViewById(Resource.Id.cancel_button).Click += HandleCancelClick;
            DismissEvent += HandleDismiss;
        }
        void HandleCancelClick(object sender, EventArgs e)
        {
            Dismiss();
            if (cancelCallback != null)
                cancelCallback();
        }
        public void SetCallbacks(Callback onCancel, Callback onDismiss)
        {
            cancelCallback = onCancel;
            this.dismissCallback = onDismiss;
        }
        void HandleDismiss(object sender, EventArgs e)
        {
            if (this.dismissCallback != null)
                this.dismissCallback();
        }
        /// <summary>
        /// After this, the cancel button still closes the dialog, but no callback runs on cancel or
        /// dismissal.
        /// </summary>
        public void ClearCallbacks()
        {
            cancelCallback = null;
            dismissCallback = null;
        }
    }
}
