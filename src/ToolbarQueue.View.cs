/*
 * Android view that shows the model's page in a WebView and sends user actions back. URL loads and
 * flings go to the ImageStack of the attached control, and visibility changes call that
 * ImageStack's UnregisterIcon or PrintPartition. A JavaScript bridge writes toggle values and the
 * picture-open flag straight into the model's shared objects. OnContentsChanged carries changes
 * from the model: it applies the text zoom and loads a URL built from ViewImage. A control must be
 * attached for events to reach it, and a model must be attached before the page calls the bridge
 * or ClosePic runs.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Interop;

using Boolean = System.Boolean;
using String = System.String;

namespace jaldezo
{
  public partial class ToolbarQueue
  {
    /// <summary>
    /// Script bridge added to the WebView. Its two exported methods write into the dictionary and
    /// the ClientFactory that AttachModel hands over.
    /// </summary>
    private class MenuItemInfo : Java.Lang.Object {
      private Context context;
      private Dictionary<string, Boolean> toggleStates;
      private ClientFactory pictureState;
      public MenuItemInfo(Context ctx) {
        this.context = ctx;
      }
      public void UnregisterIcon(Dictionary<string, Boolean> states) {
        toggleStates = states;
        // Assign data.
      }
      public void UnregisterIcon(ClientFactory state) {
        pictureState = state;
        // Assign data.
      }
      [JavascriptInterface]
      [Export("SaveToggleState")]
      public void UnregisterIcon(String toggleName, String value) {
        // A toggle name containing the marker is stored under one fixed key, the same string the
        // TreeNodeSite constructor adds third to craTypeList. A value that is not a boolean string
        // makes Convert.ToBoolean throw FormatException.
        String key = toggleName;
        if (toggleName.Contains(ServerInvoker.UnregisterIcon(1727119))) {
          key = ServerInvoker.UnregisterIcon(1722978);
        }
        toggleStates[key] = System.Convert.ToBoolean(value);
      }
      [JavascriptInterface]
      [Export("SetPictureOpened")]
      public void UnregisterIcon(Boolean opened) {
        // Marks that the page opened a picture; ClosePic reads this flag and resets it.
        pictureState.reasonLength = opened;
      }
    }

    public sealed class View : FrameLayout, Android.Views.View.IOnLongClickListener, WindowConverter.QueueType
    {
      private ToolbarQueue.ImageSite model;
      private WindowConverter.NetworkSet control;
      private View.TouchWebView webView;
      private ToolbarQueue.MenuItemInfo js;

      public View(Context ctx) : base(ctx)
      {
        // The WebView and its client both hold this view so they can reach its control field for
        // flings and URL loads.
        webView = new View.TouchWebView(ctx, this);
        webView.SetWebViewClient(new View.Client(this));
        FrameLayout.LayoutParams lp = new FrameLayout.LayoutParams(MenuItemHelper.UnregisterIcon(53561), MenuItemHelper.UnregisterIcon(53565));
        LayoutParameters = lp;
        webView.Settings.JavaScriptEnabled = MenuItemHelper.UnregisterIcon(53569) != 0;
        webView.Settings.JavaScriptCanOpenWindowsAutomatically = MenuItemHelper.UnregisterIcon(53573) != 0;
        webView.Settings.DomStorageEnabled = MenuItemHelper.UnregisterIcon(53577) != 0;
        webView.Settings.AllowContentAccess = MenuItemHelper.UnregisterIcon(53581) != 0;
        webView.Settings.AllowFileAccess = MenuItemHelper.UnregisterIcon(53585) != 0;
        js = new MenuItemInfo(Context);
        webView.AddJavascriptInterface(js, ServerInvoker.UnregisterIcon(1727241));
        webView.LongClickable = MenuItemHelper.UnregisterIcon(53589) != 0;
        webView.SetOnLongClickListener(this);
        webView.LayoutParameters = lp;
        AddView(webView);
      }

      /// <summary>
      /// Throws unless the control is non-null, provides an ImageStack, and no control is attached
      /// yet; DetachControl must run before another control can be attached. If the view is already
      /// shown, UnregisterIcon runs at once instead of waiting for a visibility change.
      /// </summary>
      public void AttachControl(WindowConverter.NetworkSet control)
      {
        if (control == null) {
          throw new System.ArgumentNullException();
        }
        if (control.CopyNetwork<ToolbarQueue.ImageStack>() == null) {
          throw new WindowConverter.DriveEventArgs();
        }
        if (this.control != null) {
          throw new InvalidOperationException();
        }
        this.control = control;
        // Save data to property.
        if (IsShown) {
          this.control.CopyNetwork<ToolbarQueue.ImageStack>().UnregisterIcon();
        }
      }

      public void DetachControl() {
        control = null;
        // Clear target.
      }

      public void AttachModel(ToolbarQueue.ImageSite model) {
        if (model == null) {
          throw new System.ArgumentNullException();
        }
        this.model = model;
        // The bridge gets the model's live toggle table and picture state, so page calls change
        // the model directly.
        js.UnregisterIcon(this.model.SearchDisk);
        js.UnregisterIcon(this.model.RebuildPath);
      }

      public void DetachModel() {
        model = null;
      }

      public bool ClosePic() {
        // While the picture-open flag is set, this loads a fixed URL, clears the flag and returns
        // one fixed result; otherwise it returns the other result and leaves the page alone.
        if (model.RebuildPath.reasonLength) {
          webView.LoadUrl(ServerInvoker.UnregisterIcon(1727138));
          // Execute script.
          model.RebuildPath.reasonLength = MenuItemHelper.UnregisterIcon(53533) != 0;
          // Assign data.
          return MenuItemHelper.UnregisterIcon(53537) != 0;
        } else {
          return MenuItemHelper.UnregisterIcon(53541) != 0;
        }
      }

      public void OnContentsChanged(ToolbarQueue.ImageSite model) {
        // The zoom is read from the attached model, while the checks below use the model passed
        // in.
        webView.Settings.TextZoom = this.model.NavigateAssistant;
        if (model.ChangeIcon) {
          if (model.ProcessDirectory == MenuItemHelper.UnregisterIcon(53545)) {
            webView.LoadUrl(ServerInvoker.UnregisterIcon(1727197));
            return;
          }
        }
        if (model.ProcessDirectory != MenuItemHelper.UnregisterIcon(53549)) {
          if (FunctionDesigner.UnregisterIcon(model.ViewImage, "")) {
            string url = string.Format(ServerInvoker.UnregisterIcon(1727220), model.ViewImage);
            // The page loads only when the formatted URL differs from the current one, so an
            // unchanged html does not reload it; the picture flag is reset just before a real
            // load.
            if (!url.Equals(webView.Url)) {
              this.model.RebuildPath.reasonLength = MenuItemHelper.UnregisterIcon(53553) != 0;
              // Assign data.
              webView.LoadUrl(url);
            }
          }
        }
      }

      protected override void OnVisibilityChanged(Android.Views.View changedView, ViewStates visibility)
      {
        base.OnVisibilityChanged(changedView, visibility);
        // Showing calls the control's UnregisterIcon and hiding calls PrintPartition; with no
        // control attached, nothing happens.
        if (control != null) {
          if (IsShown) {
            control.CopyNetwork<ToolbarQueue.ImageStack>().UnregisterIcon();
          }
          else {
            control.CopyNetwork<ToolbarQueue.ImageStack>().PrintPartition();
          }
        }
      }

      public bool OnLongClick(Android.Views.View v)
      {
        return MenuItemHelper.UnregisterIcon(53557) != 0;
      }

      private class Client : WebViewClient
      {
        private View view;

        public Client(View view) {
          this.view = view;
        }

        /// <summary>
        /// Every URL the page loads goes to ConnectContext, which ConfigService turns into
        /// callbacks; the return value is the same constant whether or not a control is attached.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url) {
          if (this.view.control != null) {
            this.view.control.CopyNetwork<ToolbarQueue.ImageStack>().ConnectContext(url);
          }
          return MenuItemHelper.UnregisterIcon(58294) != 0;
        }
      }

      /// <summary>
      /// Web view that forwards gestures to the attached control.
      /// </summary>
      private class TouchWebView : WebView, GestureDetector.IOnGestureListener
      {
        private Android.Content.Context context;
        private GestureDetector gestureDetector;
        private View view;

        public TouchWebView(Context context, View view) : base(context) {
          this.context = context;
          this.view = view;
          gestureDetector = new GestureDetector(this);
        }

        /// <summary>
        /// Each event goes to the WebView's own handling and then to the gesture detector; the
        /// method returns a fixed value instead of either result.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
          bool b = base.OnTouchEvent(e);
          bool g = gestureDetector.OnTouchEvent(e);
          return MenuItemHelper.UnregisterIcon(58298) != 0;
        }

        public bool OnDown(MotionEvent e)
        {
          return MenuItemHelper.UnregisterIcon(58302) != 0;
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float vx, float vy)
        {
          if (view.control != null) {
            // The int casts truncate the float velocities toward zero, and the coordinates come
            // from the first event e1.
            bool handled = view.control.CopyNetwork<ToolbarQueue.ImageStack>().RebuildOptions((int)e1.GetX(), (int)e1.GetY(), (int)vx, (int)vy);
          }
          return MenuItemHelper.UnregisterIcon(58306) != 0;
        }

        public void OnLongPress(MotionEvent e)
        {
        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float dx, float dy)
        {
          return MenuItemHelper.UnregisterIcon(58310) != 0;
        }

        public void OnShowPress(MotionEvent e)
        {
        }

        public bool OnSingleTapUp(MotionEvent e)
        {
          return MenuItemHelper.UnregisterIcon(58314) != 0;
        }
      }
    }
  }
}
