/*
 * A LinearLayout that inflates its layout into itself and hosts one view per TabId. FormatBitmap
 * switches tabs by toggling visibility and button selection, calling the hide and show hooks on
 * the old and new tab views, and setting the toolbar. Each switch records previousTab and
 * lastContentTab, and sometimes returnTab, and GoBack and the back and help handlers read these
 * fields. A single reused popup shows messages and closes once the timer ticks past the message's
 * duration. Save and Load persist the current tab and the message state as XML. Views must be
 * added with AddOutline before the tabViews indexer can reach them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace jaldezo {

	public class ProjectHelper : LinearLayout, MethodStream {

		/// <summary>
		/// Parameterless callback type used for the first-draw hook and the help hook.
		/// </summary>
		public delegate void ConditionConverter();

		/// <summary>
		/// Enum values are compared against ints from MenuItemHelper throughout, so renumbering a
		/// member changes which branches match.
		/// </summary>
		public enum TabId {
			NoTab = -1,
			Atlas = 0,
			Points = 1,
			Therapy = 2,
			General = 3,
			Settings = 4,
			Help = 5,
			Calc = 6,
			Bagwa = 7
		}
		/// <summary>
		/// Inflate with a non-null root and attachment returns that root, so this field refers to
		/// this same layout, and rootView.FindViewById and base.FindViewById search the same views.
		/// </summary>
		private ViewGroup rootView;
		/// <summary>
		/// Holds every tab added through AddOutline. A second AddOutline with the same TabId replaces the
		/// entry here.
		/// </summary>
		private Dictionary<TabId, View> tabViews = new Dictionary<TabId, View>();
		/// <summary>
		/// OnTabButtonClick searches this map in reverse, by button id, to find the tab that a
		/// click selects.
		/// </summary>
		private Dictionary<TabId, int> tabButtons = new Dictionary<TabId, int>();
		/// <summary>
		/// Start values come from MenuItemHelper, and FormatBitmap returns at once when asked for
		/// the tab that is already current.
		/// </summary>
		private TabId currentTab = (TabId)MenuItemHelper.UnregisterIcon(3284);
		private TabId previousTab = (TabId)MenuItemHelper.UnregisterIcon(3288);
		/// <summary>
		/// Set only when entering one of two specific tabs from outside a set of three, so it keeps
		/// pointing at the tab to return to while the user moves between those tabs.
		/// </summary>
		private TabId returnTab = (TabId)MenuItemHelper.UnregisterIcon(3292);
		/// <summary>
		/// Run by OnDraw and then cleared.
		/// </summary>
		private ConditionConverter firstDrawCallback;
		/// <summary>
		/// Receives the tab being left on each switch, except when that tab matches either of two
		/// excluded values.
		/// </summary>
		private TabId lastContentTab = (TabId)MenuItemHelper.UnregisterIcon(3296);
		private PopupWindow messagePopup;
		private NetworkLoader messageTimer;
		private FunctionScope messages;
		/// <summary>
		/// Reset by CloseConfig and increased by a fixed step on each tick. With a duration of 6
		/// and a step of 2, for example, the third tick closes the message.
		/// </summary>
		private int messageElapsed;
		private int messageDuration;
		/// <summary>
		/// The three show flags are kept so FormatBitmap can restore the matching buttons after
		/// hiding them on some tabs.
		/// </summary>
		private bool showCalc;
		private bool showBagwa;
		private bool showProjection;
		private bool fullscreenAtlas;
		private ConditionConverter helpCallback;

		/// <summary>
		/// Wires the header buttons, applies the three show flags to their buttons, sets the
		/// starting toolbar state and builds the message popup and its timer.
		/// </summary>
		public ProjectHelper(Context context, PackageScope typefaces, ProjectHelper.ConditionConverter onFirstDraw, ProjectHelper.ConditionConverter onHelp, bool showCalc, bool showBagwa, bool showProjection) : base(context) {
			this.SetBackgroundColor(Color.White);
			this.rootView = (ViewGroup)((LayoutInflater)context.GetSystemService(ServerInvoker.UnregisterIcon(4532))).Inflate(MenuItemHelper.UnregisterIcon(3300), this);
			TextView textView = (TextView)this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3304));
			textView.SetTypeface(typefaces.PrintPartition, (TypefaceStyle)MenuItemHelper.UnregisterIcon(3308));
			this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3312)).Click += new EventHandler(OnMenuButtonClick);
			this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3316)).Click += new EventHandler(OnHelpButtonClick);
			this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3320)).Click += new EventHandler(OnBackButtonClick);
			View calcButton = this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3324));
			calcButton.Click += new EventHandler(OnCalcButtonClick);
			View bagwaButton = this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3328));
			bagwaButton.Click += new EventHandler(OnBagwaButtonClick);
			View projectionButton = this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3332));
			projectionButton.Click += new EventHandler(OnProjectionButtonClick);
			this.showCalc = showCalc;
			calcButton.Visibility = (ViewStates)(showCalc ? MenuItemHelper.UnregisterIcon(3336) : MenuItemHelper.UnregisterIcon(3340));
			this.showBagwa = showBagwa;
			bagwaButton.Visibility = (ViewStates)(showBagwa ? MenuItemHelper.UnregisterIcon(3344) : MenuItemHelper.UnregisterIcon(3348));
			this.showProjection = showProjection;
			projectionButton.Visibility = (ViewStates)(showProjection ? MenuItemHelper.UnregisterIcon(3352) : MenuItemHelper.UnregisterIcon(3356));
			this.ToolbarVisible = MenuItemHelper.UnregisterIcon(3360) != 0;
			this.firstDrawCallback = onFirstDraw;
			// Inflated without a parent, so the view is not attached here and serves only as the
			// popup's content.
			View view = ((LayoutInflater)context.GetSystemService(ServerInvoker.UnregisterIcon(4532))).Inflate(MenuItemHelper.UnregisterIcon(3364), null, MenuItemHelper.UnregisterIcon(3368) != 0);
			this.messages = new FunctionScope(context);
			// A single popup is built once and reused for every message; CloseConfig only swaps
			// its text.
			this.messagePopup = new PopupWindow(view, MenuItemHelper.UnregisterIcon(3372), MenuItemHelper.UnregisterIcon(3376));
			this.messagePopup.SetBackgroundDrawable(context.Resources.GetDrawable(MenuItemHelper.UnregisterIcon(3380)));
			// The timer is created here but not started. CloseConfig starts it and Connect stops
			// it.
			this.messageTimer = new NetworkLoader(MenuItemHelper.UnregisterIcon(3384), new NetworkLoader.AddinProvider(OnMessageTick));
			this.helpCallback = onHelp;
		}
		/// <summary>
		/// Attaches the view to the tab container, so it keeps receiving layout even while hidden.
		/// FormatBitmap then controls its visibility.
		/// </summary>
		public void AddOutline(View view, TabId tabId, int buttonId) {
			this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(2900)).Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(2904);
			this.ToolbarVisible = MenuItemHelper.UnregisterIcon(2908) != 0;
			ViewGroup.LayoutParams layoutParams = new ViewGroup.LayoutParams(MenuItemHelper.UnregisterIcon(2912), MenuItemHelper.UnregisterIcon(2916));
			view.LayoutParameters = layoutParams;
			((ViewGroup)this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(2920))).AddView(view);
			this.tabViews[tabId] = view;
			// When buttonId equals this value, no button is wired, and the tab can only be reached
			// through FormatBitmap.
			if (buttonId != MenuItemHelper.UnregisterIcon(2924)) {
				this.tabButtons[tabId] = buttonId;
				// Every call adds one more Click handler to the button.
				this.rootView.FindViewById(buttonId).Click += new EventHandler(OnTabButtonClick);
			}
		}
		public TabId CurrentTab {
			get {
				return this.currentTab;
			}
		}
		public TabId LastContentTab {
			get {
				return this.lastContentTab;
			}
		}
		/// <summary>
		/// Returns null when the current tab's view is not a ViewSerializer. The indexer throws
		/// KeyNotFoundException if the current tab was never added.
		/// </summary>
		public ViewSerializer CurrentTabHandler {
			get {
				return this.tabViews[this.currentTab] as ViewSerializer;
			}
		}
		/// <summary>
		/// Order matters: the message closes, the old tab hears OnTabHide while it is still
		/// current, and visibility and selection change. Only after currentTab is updated does the
		/// new tab hear OnTabShow, so it sees itself as CurrentTab.
		/// </summary>
		public void FormatBitmap(TabId tabId) {
			if (tabId == this.currentTab) {
				return;
			}
			if ((int)this.currentTab != MenuItemHelper.UnregisterIcon(2928) && (int)this.currentTab != MenuItemHelper.UnregisterIcon(2932)) {
				this.lastContentTab = this.currentTab;
			}
			this.UpdateActionButton(tabId);
			this.Connect();
			if ((int)this.currentTab != MenuItemHelper.UnregisterIcon(2936)) {
				ViewSerializer state = this.tabViews[this.currentTab] as ViewSerializer;
				if (state != null) {
					state.OnTabHide();
				}
			}
			// Every added view is visited, so at most one view, the one whose key matches, ends up
			// with the shown state.
			foreach (KeyValuePair<TabId, View> current in this.tabViews) {
				if (current.Key == tabId) {
					current.Value.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(2940);
				} else {
					current.Value.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(2944);
				}
			}
			foreach (KeyValuePair<TabId, int> current2 in this.tabButtons) {
				View view = base.FindViewById(current2.Value);
				if (current2.Key == tabId) {
					view.Selected = MenuItemHelper.UnregisterIcon(2948) != 0;
				} else {
					view.Selected = MenuItemHelper.UnregisterIcon(2952) != 0;
				}
			}
			// Both checks store the tab being left into returnTab, each for a different target tab
			// and the same set of excluded source tabs.
			if ((int)tabId == MenuItemHelper.UnregisterIcon(2956) && (int)this.currentTab != MenuItemHelper.UnregisterIcon(2960) && (int)this.currentTab != MenuItemHelper.UnregisterIcon(2964) && (int)this.currentTab != MenuItemHelper.UnregisterIcon(2968)) {
				this.returnTab = this.currentTab;
			}
			if ((int)tabId == MenuItemHelper.UnregisterIcon(2972) && (int)this.currentTab != MenuItemHelper.UnregisterIcon(2976) && (int)this.currentTab != MenuItemHelper.UnregisterIcon(2980) && (int)this.currentTab != MenuItemHelper.UnregisterIcon(2984)) {
				this.returnTab = this.currentTab;
			}
			// Overwritten on every switch, so previousTab always names the tab that was current
			// just before.
			this.previousTab = this.currentTab;
			this.currentTab = tabId;
			// This button is forced to one state on two tabs and otherwise follows showCalc. The
			// next block does the same for showBagwa.
			View aggregate = this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(2988));
			if ((int)this.currentTab == MenuItemHelper.UnregisterIcon(2992) || (int)this.currentTab == MenuItemHelper.UnregisterIcon(2996)) {
				aggregate.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(3000);
			} else {
				aggregate.Visibility = (ViewStates)(this.showCalc ? MenuItemHelper.UnregisterIcon(3004) : MenuItemHelper.UnregisterIcon(3008));
			}
			View view2 = this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3012));
			if ((int)this.currentTab == MenuItemHelper.UnregisterIcon(3016) || (int)this.currentTab == MenuItemHelper.UnregisterIcon(3020)) {
				view2.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(3024);
			} else {
				view2.Visibility = (ViewStates)(this.showBagwa ? MenuItemHelper.UnregisterIcon(3028) : MenuItemHelper.UnregisterIcon(3032));
			}
			if ((int)this.currentTab != MenuItemHelper.UnregisterIcon(3036)) {
				ViewSerializer state2 = this.tabViews[this.currentTab] as ViewSerializer;
				if (state2 != null) {
					state2.OnTabShow();
				}
			}
			// On Atlas the toolbar depends on fullscreenAtlas, and every other tab gets one fixed
			// state.
			if (this.currentTab == TabId.Atlas) {
				this.ToolbarVisible = ((this.fullscreenAtlas ? 1 : 0) == MenuItemHelper.UnregisterIcon(3040));
				return;
			}
			this.ToolbarVisible = MenuItemHelper.UnregisterIcon(3044) != 0;
		}
		/// <summary>
		/// Sets the header title text.
		/// </summary>
		public void UnregisterIcon(string title) {
			TextView textView = (TextView)this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3048));
			textView.Text = title;
		}
		/// <summary>
		/// Shows or hides two header views together.
		/// </summary>
		public void PrintPartition(bool enabled) {
			this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3052)).Visibility = (ViewStates)(enabled ? MenuItemHelper.UnregisterIcon(3060) : MenuItemHelper.UnregisterIcon(3056));
			this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3064)).Visibility = (ViewStates)(enabled ? MenuItemHelper.UnregisterIcon(3072) : MenuItemHelper.UnregisterIcon(3068));
		}
		public void HideResource(bool visible) {
			this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3076)).Visibility = (ViewStates)(visible ? MenuItemHelper.UnregisterIcon(3084) : MenuItemHelper.UnregisterIcon(3080));
		}
		public void OrderOptions(bool enabled) {
			this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3088)).Visibility = (ViewStates)(enabled ? MenuItemHelper.UnregisterIcon(3096) : MenuItemHelper.UnregisterIcon(3092));
		}
		/// <summary>
		/// Selection is set even when the view is being hidden.
		/// </summary>
		public void OrderTextFile(bool visible, bool selected) {
			View view = this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3100));
			view.Visibility = (ViewStates)(visible ? MenuItemHelper.UnregisterIcon(3108) : MenuItemHelper.UnregisterIcon(3104));
			view.Selected = selected;
		}
		/// <summary>
		/// Returns early when messages.UnregisterIcon rejects the message, leaving any popup
		/// already shown untouched. Otherwise it stops the timer before resetting the counters and
		/// then restarts it, so a message that replaces another gets its full duration.
		/// </summary>
		public void CloseConfig(ActionTree.ProcessHelper message, GravityFlags gravity, int x, int y) {
			if (!this.messages.UnregisterIcon(message)) {
				return;
			}
			this.messageTimer.PrintPartition();
			TextView textView = (TextView)this.messagePopup.ContentView.FindViewById(MenuItemHelper.UnregisterIcon(3112));
			textView.Text = this.messages.arn(message);
			this.messagePopup.ShowAtLocation(this, gravity, x, y);
			this.messageDuration = this.messages.aro(message);
			this.messageElapsed = MenuItemHelper.UnregisterIcon(3116);
			this.messageTimer.UnregisterIcon();
		}
		/// <summary>
		/// Forwards the message and a fixed flag to messages.
		/// </summary>
		public void UpdateBookmark(ActionTree.ProcessHelper message) {
			this.messages.UnregisterIcon(message, MenuItemHelper.UnregisterIcon(3120) != 0);
		}
		/// <summary>
		/// The getter reads one view, while the setter changes two views and the hosting Activity's
		/// window flags.
		/// </summary>
		public bool ToolbarVisible {
			get {
				return (int)this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3124)).Visibility == MenuItemHelper.UnregisterIcon(3128);
			}
			set {
				ViewStates viewStates = (ViewStates)(value ? MenuItemHelper.UnregisterIcon(3136) : MenuItemHelper.UnregisterIcon(3132));
				this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3140)).Visibility = viewStates;
				this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3144)).Visibility = viewStates;
				// When the Context is not an Activity, only the two views change.
				Android.App.Activity activity = base.Context as Android.App.Activity;
				if (activity != null) {
					if (value) {
						activity.Window.AddFlags((WindowManagerFlags)MenuItemHelper.UnregisterIcon(3148));
						activity.Window.ClearFlags((WindowManagerFlags)MenuItemHelper.UnregisterIcon(3152));
						return;
					}
					activity.Window.ClearFlags((WindowManagerFlags)MenuItemHelper.UnregisterIcon(3156));
					activity.Window.AddFlags((WindowManagerFlags)MenuItemHelper.UnregisterIcon(3160));
				}
			}
		}
		public bool FullscreenAtlas {
			set {
				this.fullscreenAtlas = value;
				// When another tab is showing, the value is only stored, and FormatBitmap applies it
				// on the next switch to Atlas.
				if (this.currentTab == TabId.Atlas) {
					this.ToolbarVisible = ((this.fullscreenAtlas ? 1 : 0) == MenuItemHelper.UnregisterIcon(3164));
				}
			}
		}
		/// <summary>
		/// Called on every tab switch and when a message's time runs out.
		/// </summary>
		public void Connect() {
			this.messageTimer.PrintPartition();
			this.messagePopup.Dismiss();
		}

		/// <summary>
		/// ToString writes the enum name, or the plain number for an undefined value, and
		/// Enum.Parse in Load accepts both forms.
		/// </summary>
		public void Save(XmlElement element) {
			element.SetAttribute(ServerInvoker.UnregisterIcon(10074), this.currentTab.ToString());
			XmlElement xmlElement = element.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(10081));
			element.AppendChild(xmlElement);
			this.messages.UnregisterIcon(xmlElement);
		}

		public void Load(XmlElement element) {
			XmlNode xmlNode = element.SelectSingleNode(ServerInvoker.UnregisterIcon(10081));
			// Messages are restored first, because FormatBitmap dismisses any message. Enum.Parse
			// throws ArgumentException if the attribute is missing, empty or not a TabId name or
			// number. The match is case sensitive.
			this.messages.UnregisterIcon(xmlNode);
			this.FormatBitmap((ProjectHelper.TabId)Enum.Parse(typeof(ProjectHelper.TabId), element.GetAttribute(ServerInvoker.UnregisterIcon(10074))));
		}

		/// <summary>
		/// The callback is cleared only after it returns, so if it throws, it runs again on the
		/// next draw.
		/// </summary>
		protected override void OnDraw(Canvas canvas) {
			base.OnDraw(canvas);
			if (this.firstDrawCallback != null) {
				this.firstDrawCallback();
				this.firstDrawCallback = null;
			}
		}

		/// <summary>
		/// The break stops at the first tab whose button id matches. A click on the current tab's
		/// button does nothing, because FormatBitmap returns early.
		/// </summary>
		private void OnTabButtonClick(object sender, EventArgs e) {
			int id = ((View)sender).Id;
			foreach (KeyValuePair<TabId, int> current in this.tabButtons) {
				if (current.Value == id) {
					this.FormatBitmap(current.Key);
					break;
				}
			}
		}
		/// <summary>
		/// Tabs whose view is not a ViewSerializer ignore the menu button.
		/// </summary>
		private void OnMenuButtonClick(object sender, EventArgs e) {
			ViewSerializer state = this.tabViews[this.currentTab] as ViewSerializer;
			if (state != null) {
				state.OnActionMenuButtonClicked(MenuItemHelper.UnregisterIcon(3168) != 0, (SurfaceOrientation)MenuItemHelper.UnregisterIcon(3172));
			}
		}

		/// <summary>
		/// A false result from the tab handler sends the view back to previousTab. The help
		/// callback runs in every case, even when the view is not a ViewSerializer.
		/// </summary>
		private void OnHelpButtonClick(object sender, EventArgs e) {
			ViewSerializer state = this.tabViews[this.currentTab] as ViewSerializer;

			if (state != null) {
				if (!state.OnActionHelpButtonClicked()) {
					this.FormatBitmap(this.previousTab);
				}
			}
			if (this.helpCallback != null) {
				this.helpCallback();
			}
		}

		/// <summary>
		/// GoBack runs only when the handler returns false and the current tab is one of three
		/// listed tabs. Every other case, including views that are not ViewSerializers, does
		/// nothing.
		/// </summary>
		private void OnBackButtonClick(object sender, EventArgs e) {
			ViewSerializer state = this.tabViews[this.currentTab] as ViewSerializer;

			if (state != null) {
				if (!state.OnActionBackButtonClicked()) {
					TabId id = this.CurrentTab;
					if ((int)id == MenuItemHelper.UnregisterIcon(3176) || (int)id == MenuItemHelper.UnregisterIcon(3180) || (int)id == MenuItemHelper.UnregisterIcon(3184)) {
						this.GoBack();
						return;
					}
				}
			}
		}

		/// <summary>
		/// The check may show a message itself and refuse. Otherwise the handler switches to a
		/// fixed tab, or, when already there, goes back.
		/// </summary>
		private void OnCalcButtonClick(object sender, EventArgs e) {
			if (!this.FormatBitmap()) {
				return;
			}
			if ((int)this.currentTab != MenuItemHelper.UnregisterIcon(3188)) {
				this.FormatBitmap((TabId)MenuItemHelper.UnregisterIcon(3192));
				return;
			}
			this.GoBack();
		}
		/// <summary>
		/// Same toggle pattern as the calc handler, gated by TestDevice instead.
		/// </summary>
		private void OnBagwaButtonClick(object sender, EventArgs e) {
			if (!this.TestDevice()) {
				return;
			}
			if ((int)this.currentTab != MenuItemHelper.UnregisterIcon(3196)) {
				this.FormatBitmap((TabId)MenuItemHelper.UnregisterIcon(3200));
				return;
			}
			this.GoBack();
		}

		/// <summary>
		/// Acts only on Atlas, and only when its view is a SymbolOptions.View.
		/// </summary>
		private void OnProjectionButtonClick(object sender, EventArgs e) {
			if (this.currentTab == TabId.Atlas) {
				SymbolOptions.View view = (object)this.CurrentTabHandler as SymbolOptions.View;
				if (view != null) {
					view.OnProjectionBtnClick();
				}
			}
		}

		/// <summary>
		/// Adds a fixed step, not the elapsed argument, and closes the message once the total
		/// reaches messageDuration.
		/// </summary>
		private void OnMessageTick(int elapsed) {
			this.messageElapsed += MenuItemHelper.UnregisterIcon(3204);
			if (this.messageElapsed >= this.messageDuration) {
				this.Connect();
			}
		}
		/// <summary>
		/// Calling GoBack twice through previousTab alternates between two tabs, because each
		/// FormatBitmap overwrites previousTab.
		/// </summary>
		public void GoBack() {
			// From either of two tabs this returns to returnTab, and from any other tab to
			// previousTab.
			if ((int)this.currentTab == MenuItemHelper.UnregisterIcon(3208) || (int)this.currentTab == MenuItemHelper.UnregisterIcon(3212)) {
				this.FormatBitmap(this.returnTab);
				return;
			}
			this.FormatBitmap(this.previousTab);
		}
		/// <summary>
		/// Called before currentTab changes, so it decides visibility from the target tab.
		/// </summary>
		private void UpdateActionButton(ProjectHelper.TabId tabId) {
			View view = this.rootView.FindViewById(MenuItemHelper.UnregisterIcon(3216));
			bool shown = (int)tabId == MenuItemHelper.UnregisterIcon(3220) || (int)tabId == MenuItemHelper.UnregisterIcon(3224);
			view.Visibility = (ViewStates)(shown ? MenuItemHelper.UnregisterIcon(3228) : MenuItemHelper.UnregisterIcon(3232));
		}

		/// <summary>
		/// Compares a value read through NodeOptions with the value it is expected to equal. On a
		/// match it returns a fixed result. Otherwise it shows a fixed message through CloseConfig
		/// and returns another fixed result.
		/// </summary>
		public bool FormatBitmap() {
			if (NodeOptions.UnregisterIcon(base.Context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance))) {
				return MenuItemHelper.UnregisterIcon(3236) != 0;
			}
			this.CloseConfig((ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(3240), (GravityFlags)MenuItemHelper.UnregisterIcon(3244), MenuItemHelper.UnregisterIcon(3248), MenuItemHelper.UnregisterIcon(3252));
			return MenuItemHelper.UnregisterIcon(3256) != 0;
		}
		/// <summary>
		/// Same pattern as FormatBitmap(), using ServerTable and a different key string.
		/// </summary>
		public bool TestDevice() {
			if (ServerTable.UnregisterIcon(base.Context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance))) {
				return MenuItemHelper.UnregisterIcon(3260) != 0;
			}
			this.CloseConfig((ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(3264), (GravityFlags)MenuItemHelper.UnregisterIcon(3268), MenuItemHelper.UnregisterIcon(3272), MenuItemHelper.UnregisterIcon(3276));
			return MenuItemHelper.UnregisterIcon(3280) != 0;
		}
	}
}
