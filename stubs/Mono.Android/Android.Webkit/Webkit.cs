// A stand-in for the Android platform (Android.Webkit): a web view loads nothing; it keeps the last URL, its settings,
// its client and the objects handed to JavaScript.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;

namespace Android.Webkit
{
	public class WebView : AbsoluteLayout
	{
		public WebView(Context context) : base(context) { }

		public WebSettings Settings { get; } = new WebSettings();
		public string Url { get; private set; }
		public WebViewClient WebViewClient { get; private set; }
		public Dictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object>();

		public void LoadUrl(string url) { Url = url; }
		public void SetWebViewClient(WebViewClient client) { WebViewClient = client; }
		public void AddJavascriptInterface(Java.Lang.Object @object, string name) { JavascriptInterfaces[name] = @object; }
	}

	public class WebSettings : Java.Lang.Object
	{
		internal WebSettings() { }

		public bool AllowContentAccess { get; set; } = true;
		public bool AllowFileAccess { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
		public bool JavaScriptEnabled { get; set; }
		public int TextZoom { get; set; } = 100;
	}

	public class WebViewClient : Java.Lang.Object
	{
		public WebViewClient() { }

		public virtual bool ShouldOverrideUrlLoading(WebView view, string url) { return false; }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute { }
}
