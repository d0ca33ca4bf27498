/*
 * Builds a vertical white panel that shows a license text. The panel holds an inflated header
 * layout with a title and an accept control, followed by a WebView that fills the rest and loads
 * license.html from the app's assets. Callers register handlers through UnregisterIcon. Tapping
 * the accept control reports result 0 to the result handler.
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
using Android.Views.Animations;
using Android.Webkit;
using Android.Content.Res;

namespace jaldezo
{
    public class SelectionInvoker : LinearLayout
    {
        ViewGroup layout;
        TextView titleView;
        WebView webView;
        public delegate void ResultHandler(int windowNum);
        ResultHandler resultHandler;
        public delegate void ActionHandler();
        ActionHandler firstActionHandler;
        ActionHandler secondActionHandler;
        public SelectionInvoker(Context context) : base(context)
        {
            Orientation = Orientation.Vertical;
            this.SetBackgroundColor(Context.Resources.GetColor(Resource.Color.white));
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Inflating with this as the root attaches the layout as the panel's first child, so
            // the WebView added later sits below it.
            this.layout =
            (ViewGroup)inflater.Inflate(Resource.Layout.license_window_layout, this);
            this.layout.FindViewById(Resource.Id.license_accept).Click += HandleAcceptClick;
            // These four controls of the inflated layout are hidden, which leaves the title and
            // the accept control in use.
            this.layout.FindViewById<View>(Resource.Id.accept_a).Visibility = ViewStates.Gone;
            this.layout.FindViewById<View>(Resource.Id.refuse_a).Visibility = ViewStates.Gone;
            this.layout.FindViewById<View>(Resource.Id.dot).Visibility = ViewStates.Gone;
            this.layout.FindViewById<View>(Resource.Id.dot_a).Visibility = ViewStates.Gone;
            titleView = this.layout.FindViewById<TextView>(Resource.Id.license_text);
            titleView.Text = "Lisans Sözleşmesi";
            webView = new WebView(context);
            webView.LongClickable = false;
            webView.Settings.AllowContentAccess = false;
            webView.Settings.AllowFileAccess = false;
            webView.LayoutParameters =
            new LinearLayout.LayoutParams(LayoutParams.MatchParent,
           LayoutParams.MatchParent);
            AddView(webView);
            webView.LoadUrl("file:///android_asset/license.html");
        }
        /// <summary>
        /// Replaces all three handlers at once; passing null for onResult makes accept taps do
        /// nothing.
        /// </summary>
        public void UnregisterIcon(ResultHandler onResult, ActionHandler onFirstAction, ActionHandler onSecondAction)
        {
            resultHandler = onResult;
            firstActionHandler = onFirstAction;
            this.secondActionHandler = onSecondAction;
        }
        void HandleAcceptClick(object sender, EventArgs e)
        {
            // The result handler is optional, and when it is set this control always passes it 0.
            if (resultHandler != null)
                resultHandler(0);
        }
    }
}
