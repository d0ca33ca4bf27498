/*
 * Holds record types that pass ints, strings, lists and dictionaries between other parts of the
 * program, plus a few types with behavior. ImageHelper.ToolbarToken runs timed pulses. Each
 * ClosePlugin call with a rectangle adds a pulse, and OnTick grows its scale by step until it
 * passes an upper bound, then reverses it and removes the pulse once it drops below a lower bound.
 * Listeners are told after every tick. MenuTree and SymbolLayout turn a key into a DialogDesigner
 * by fetching a record through OrderOptions.HideResource. WindowSet and StreamInvoker build those
 * same record types (AspectSite, PcitureLayout) from database queries assembled with
 * string.Format.
 */
using System;
using System.Collections;

namespace jaldezo {
/// <summary>
/// Read-only apart from the public mv flag and mw list; the constructor's batteryPath argument is
/// stored as familyId and exposed through Connect.
/// </summary>
public class ToolboxSite : Java.Lang.Object, ResourceTable, System.IComparable<ToolboxSite> {
	private int reasonCode;
	private string message;
	private string housePath;
	private string tileDeployment;
	/// <summary>
	/// Set once in the constructor from whether MenuItemHelper.UnregisterIcon(31837) is nonzero;
	/// being public, callers can change it later.
	/// </summary>
	public bool mv;
	/// <summary>
	/// Starts empty; CloseConfig hands out this same list, so anything added here is seen by every
	/// reader of CloseConfig.
	/// </summary>
	public System.Collections.Generic.List<int> mw;
	private MelveRix.SolbenorFamilyId familyId;

	public ToolboxSite(int reasonCode, string message, string housePath, string tileDeployment, MelveRix.SolbenorFamilyId batteryPath) {
		this.reasonCode = reasonCode;
		this.message = message;
		this.housePath = housePath;
		this.tileDeployment = tileDeployment;
		this.mv = (MenuItemHelper.UnregisterIcon(31837) != 0);
		this.mw = new System.Collections.Generic.List<int>();
		this.familyId = batteryPath;
	}

	public int UnregisterIcon {
		get { return reasonCode; }
	}
	public string PrintPartition {
		get { return housePath; }
	}
	public string HideResource {
		get { return tileDeployment; }
	}
	public string OrderOptions {
		get { return message; }
	}
	public bool OrderTextFile {
		get { return mv; }
	}
	public System.Collections.Generic.IReadOnlyList<int> CloseConfig {
		get { return mw; }
	}
	public MelveRix.SolbenorFamilyId Connect {
		get { return familyId; }
	}

	/// <summary>
	/// Throws NullReferenceException when other is null, and also when this message is null,
	/// because TryParse then fails and the fallback calls CompareTo on null.
	/// </summary>
	public int CompareTo(ToolboxSite other) {
		int num1;
		int num2;

		// Example: "9" and "10" both parse, so 9 < 10 decides the order; with "9" and "1a" the
		// second parse fails and the culture-sensitive string comparison decides instead, where
		// "10" sorts before "9".
		if (int.TryParse(this.OrderOptions , out num1) && int.TryParse(other.OrderOptions, out num2)) {
			// Equal numbers return 0; the less-than and greater-than results are whatever
			// MenuItemHelper returns for 31829 and 31833.
			return num1 == num2 ? 0 : (num1 < num2 ? MenuItemHelper.UnregisterIcon(31829) : MenuItemHelper.UnregisterIcon(31833));
		}
		return this.OrderOptions.CompareTo(other.OrderOptions);
	}

}
public class ImageHelper {
	public ImageHelper() {
	}

	/// <summary>
	/// Owns the pulse list, its listeners and a ticker; pulses are created by ClosePlugin, advanced
	/// and removed by OnTick, and all torn down by the UnregisterIcon override.
	/// </summary>
	public sealed class ToolbarToken : WindowConverter.DialogSite, ImageHelper.ToolboxLayout {
		/// <summary>
		/// Built in the constructor with OnTick as its callback; ClosePlugin calls its
		/// UnregisterIcon after each new pulse, and its PrintPartition is called when OnTick
		/// empties the list and during teardown.
		/// </summary>
		private NetworkLoader ticker;
		/// <summary>
		/// Active pulses in insertion order; RegisterSolution returns this live list, so readers
		/// see removals made by OnTick.
		/// </summary>
		private System.Collections.Generic.List<ImageHelper.ToolbarToken.VectorContext> pulses = new System.Collections.Generic.List<ImageHelper.ToolbarToken.VectorContext>();
		private System.Collections.Generic.List<ImageHelper.ToolbarToken.MenuItemLoader> listeners = new System.Collections.Generic.List<ImageHelper.ToolbarToken.MenuItemLoader>();

		public ToolbarToken(int reasonCode, ContextInvoker context) : base(reasonCode, context) {
			ticker = new NetworkLoader(MenuItemHelper.UnregisterIcon(51129), new NetworkLoader.AddinProvider(OnTick));
		}

		/// <summary>
		/// Registers a change listener; throws InvalidOperationException while the base b_ flag is
		/// set and ArgumentNullException for null. Duplicates are kept, so a delegate added twice
		/// runs twice per notification.
		/// </summary>
		public void ClosePlugin(ImageHelper.ToolbarToken.MenuItemLoader listener) {
			if (b_) {
				throw new System.InvalidOperationException();
			}
			if (listener == null) {
				throw new System.ArgumentNullException();
			}
			listeners.Add(listener);
		}

		public System.Collections.Generic.IReadOnlyList<ImageHelper.ResourceCollection> RegisterSolution {
			get { return pulses; }
		}

		/// <summary>
		/// Adds one pulse for area. step is a MenuItemHelper value integer-divided by duration, so
		/// duration 0 throws DivideByZeroException and larger durations give smaller, truncated
		/// steps.
		/// </summary>
		public void ClosePlugin(int first, int second, System.Drawing.Rectangle area, int duration) {
			ImageHelper.ToolbarToken.VectorContext pulse = new ImageHelper.ToolbarToken.VectorContext();
			pulse.scope = new MethodQueue.ToolbarScope(MenuItemHelper.UnregisterIcon(51041), base.ClosePlugin);
			// Subscribes before the scope is used so that changes it raises reach listeners
			// through OnScopeChanged.
			pulse.scope.ClosePlugin(new MethodQueue.ToolbarScope.PackageConverter(OnScopeChanged));
			pulse.scope.ReduceSelection = first;
			pulse.scope.RebuildPartition = second;
			// A pulse added while the token is active gets the same EditDirectory call the
			// PrintPartition override gives existing pulses, so it starts in the same state as
			// them.
			if (base.IsActive) {
				((WindowConverter.DialogSite)pulse.scope).EditDirectory();
			}
			pulse.scale = MenuItemHelper.UnregisterIcon(51045);
			pulse.target = area;
			// bounds is passed by ref so StubTable can set the struct field in place rather than a
			// discarded copy.
			StubTable.UnregisterIcon(ref pulse.bounds);
			pulse.step = MenuItemHelper.UnregisterIcon(51049) / duration;
			pulses.Add(pulse);
			ticker.UnregisterIcon();
		}

		/// <summary>
		/// This override and HideResource forward one lifecycle step to every pulse's scope, in
		/// list order.
		/// </summary>
		protected override void PrintPartition() {
			int index = MenuItemHelper.UnregisterIcon(51053);
			// The loop stops only when index equals Count, so the start value and the stride must
			// land on Count exactly.
			while (index != pulses.Count) {
				((WindowConverter.DialogSite)pulses[index].scope).EditDirectory();
				index += MenuItemHelper.UnregisterIcon(51057);
			}
		}

		protected override void HideResource() {
			int index = MenuItemHelper.UnregisterIcon(51061);
			while (index != pulses.Count) {
				pulses[index].scope.EnableRegistry();
				index += MenuItemHelper.UnregisterIcon(51065);
			}
		}

		/// <summary>
		/// Disposes every scope and empties pulses. It then notifies listeners once so they see the
		/// empty list, and calls ticker.PrintPartition. Listeners are cleared last, because
		/// clearing them first would skip that final notification.
		/// </summary>
		protected override void UnregisterIcon() {
			int index = MenuItemHelper.UnregisterIcon(51069);
			while (index != pulses.Count) {
				pulses[index].scope.Dispose();
				index += MenuItemHelper.UnregisterIcon(51073);
			}
			pulses.Clear();
			NotifyListeners();
			ticker.PrintPartition();
			listeners.Clear();
		}

		/// <summary>
		/// Moves each pulse's scale by step, scaled by elapsed over a divisor. Past the upper
		/// bound, scale is clamped and step negated so the pulse reverses. Below the lower bound,
		/// the pulse's scope is disposed and the pulse removed.
		/// </summary>
		private void OnTick(int elapsed) {
			int index = MenuItemHelper.UnregisterIcon(51077);
			while (index != pulses.Count) {
				ImageHelper.ToolbarToken.VectorContext pulse = pulses[index];
				// Integer arithmetic: step * elapsed is formed before the division, so a tick
				// whose product is smaller in size than the divisor adds nothing.
				pulse.scale += pulse.step * elapsed / MenuItemHelper.UnregisterIcon(51081);
				if (pulse.scale > MenuItemHelper.UnregisterIcon(51085)) {
					pulse.scale = MenuItemHelper.UnregisterIcon(51089);
					pulse.step = -pulse.step;
				}
				if (pulse.scale < MenuItemHelper.UnregisterIcon(51093)) {
					pulse.scope.Dispose();
					// RemoveAt shifts later pulses down one slot, which is why the index is pulled
					// back before the shared increment below.
					pulses.RemoveAt(index);
					index -= MenuItemHelper.UnregisterIcon(51097);
				} else {
					// Size is the target size times scale over a divisor; when scale equals that
					// divisor, bounds matches the target size exactly.
					pulse.bounds.Width = pulse.target.Width * pulse.scale / MenuItemHelper.UnregisterIcon(51101);
					pulse.bounds.Height = pulse.target.Height * pulse.scale / MenuItemHelper.UnregisterIcon(51105);
					// X and Y start from target's origin plus the leftover width and height
					// divided by a MenuItemHelper value, placing the scaled rectangle relative to
					// target.
					pulse.bounds.X = pulse.target.X + (pulse.target.Width - pulse.bounds.Width) / MenuItemHelper.UnregisterIcon(51109);
					pulse.bounds.Y = pulse.target.Y + (pulse.target.Height - pulse.bounds.Height) / MenuItemHelper.UnregisterIcon(51113);
				}
				index += MenuItemHelper.UnregisterIcon(51117);
			}
			// Listeners hear every tick, including the one that removed the last pulse, before the
			// ticker is told the list is empty.
			NotifyListeners();
			if (pulses.Count == 0) {
				ticker.PrintPartition();
			}
		}

		/// <summary>
		/// A scope change is relayed as a whole-model notification; the view argument is not passed
		/// on.
		/// </summary>
		private void OnScopeChanged(MethodQueue.ViewTable view) {
			NotifyListeners();
		}

		/// <summary>
		/// Calls listeners in registration order with this token as the model; Count is re-read
		/// each pass, so a listener added during the loop also runs.
		/// </summary>
		private void NotifyListeners() {
			int index = MenuItemHelper.UnregisterIcon(51121);
			while (index != listeners.Count) {
				listeners[index].Invoke(this);
				index += MenuItemHelper.UnregisterIcon(51125);
			}
		}

		/// <summary>
		/// Per-pulse state; only scope, scale and bounds are visible outside through
		/// ResourceCollection, while target and step stay inside the token.
		/// </summary>
		private sealed class VectorContext : ImageHelper.ResourceCollection {
			public MethodQueue.ToolbarScope scope;
			public int scale;
			public System.Drawing.Rectangle bounds;
			public System.Drawing.Rectangle target;
			/// <summary>
			/// This default is replaced by ClosePlugin before the pulse is added to the list.
			/// </summary>
			public int step = MenuItemHelper.UnregisterIcon(58218);

			public VectorContext() {
			}

			public MethodQueue.ViewTable UnregisterIcon {
				get { return scope; }
			}
			public int PrintPartition {
				get { return scale; }
			}
			public System.Drawing.Rectangle HideResource {
				get { return bounds; }
			}
		}

		/// <summary>
		/// Receives the token through its ToolboxLayout view, which only exposes the pulse list.
		/// </summary>
		public delegate void MenuItemLoader(ImageHelper.ToolboxLayout model);
	}

	public interface ResourceCollection {
		MethodQueue.ViewTable UnregisterIcon { get; }
		int PrintPartition { get; }
		System.Drawing.Rectangle HideResource { get; }
	}

	public interface ToolboxLayout {
		System.Collections.Generic.IReadOnlyList<ImageHelper.ResourceCollection> RegisterSolution { get; }
	}
}
/// <summary>
/// Filled through its public fields; every collection field starts null, so the matching getters
/// return null until a caller assigns them.
/// </summary>
public sealed class ConnectionService : PathStack {
	public int reasonLength;
	public MelveRix.SolbenorFamilyId my;
	public string mz;
	public string nodeInstance;
	public ComponentScope na;
	public DeviceQueue nb;
	public System.Collections.Generic.List<int> nc;
	public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, bool>> nd;
	public System.Collections.Generic.List<int> ne;
	public System.Collections.Generic.List<int> addressToken;
	public System.Collections.Generic.List<MelveRix.SolbenorFamilyId> nf;
	public System.Collections.Generic.List<bool> ng;
	public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> nh;
	public System.Collections.Generic.Dictionary<int, string> ni;
	public bool nj;
	public ConnectionService() {
	}

	public int UnregisterIcon {
		get { return reasonLength; }
	}
	public MelveRix.SolbenorFamilyId PrintPartition {
		get { return my; }
	}
	public DeviceQueue HideResource {
		get { return nb; }
	}
	public string OrderOptions {
		get { return mz; }
	}
	public string OrderTextFile {
		get { return nodeInstance; }
	}
	public ComponentScope CloseConfig {
		get { return na; }
	}
	public System.Collections.Generic.IReadOnlyList<int> Connect {
		get { return nc; }
	}
	public System.Collections.Generic.IReadOnlyList<System.Collections.Generic.KeyValuePair<int, bool>> UpdateBookmark {
		get { return nd; }
	}
	public System.Collections.Generic.IReadOnlyList<int> AddOutline {
		get { return ne; }
	}
	public System.Collections.Generic.IReadOnlyList<int> UncheckTextFile {
		get { return addressToken; }
	}
	public System.Collections.Generic.IReadOnlyList<MelveRix.SolbenorFamilyId> FormatBitmap {
		get { return nf; }
	}
	public System.Collections.Generic.IReadOnlyList<bool> TestDevice {
		get { return ng; }
	}
	public System.Collections.Generic.IDictionary<int, System.Collections.Generic.List<int>> ToggleTreeNode {
		get { return nh; }
	}
	public System.Collections.Generic.IDictionary<int, string> ListDeployment {
		get { return ni; }
	}
	public bool EditPartition {
		get { return nj; }
	}

	/// <summary>
	/// Stores restValue under reasonValue, replacing any earlier entry with the same key; throws
	/// NullReferenceException while ni is still unassigned.
	/// </summary>
	public void SaveStub(int reasonValue, string restValue)
	{
		ni[reasonValue] = restValue;
	}
}
/// <summary>
/// reasonLength starts null, so UnregisterIcon returns null until it is set.
/// </summary>
public sealed class OptionsList : StreamSet {
	public System.Collections.Generic.List<PathStack> reasonLength;
	public OptionsList() {
	}
	public System.Collections.Generic.IReadOnlyList<PathStack> UnregisterIcon {
		get { return reasonLength; }
	}
}
public sealed class BookmarkInvoker : TextFileType {
	/// <summary>
	/// Created empty with the object; StreamInvoker appends one int here per input entry.
	/// </summary>
	public System.Collections.Generic.List<int> reasonLength = new System.Collections.Generic.List<int>();

	public BookmarkInvoker() {
	}

	public System.Collections.Generic.IReadOnlyList<int> UnregisterIcon {
		get { return reasonLength; }
	}
}
public sealed class ReferenceStack : PathQueue {
	public TextFileType reasonLength;
	public StubStream nk;
	public StubStream nodeInstance;
	public StubStream addressToken;
	public ReferenceStack() {
	}
	public TextFileType UnregisterIcon {
		get { return reasonLength; }
	}
	public StubStream PrintPartition {
		get { return nk; }
	}
	public StubStream HideResource {
		get { return nodeInstance; }
	}
	public StubStream OrderOptions {
		get { return addressToken; }
	}
}
public sealed class DockingPaneSite : SymbolType {
	/// <summary>
	/// These instance defaults are fetched from MenuItemHelper for every new object, while the
	/// static reasonLength below is computed once when the type is initialized.
	/// </summary>
	public int nodeInstance = MenuItemHelper.UnregisterIcon(31841);
	public int addressToken = MenuItemHelper.UnregisterIcon(31845);
	public DockingPaneSite() {
	}
	public static readonly int reasonLength = MenuItemHelper.UnregisterIcon(31849);
	public int UnregisterIcon {
		get { return nodeInstance; }
	}
	public int PrintPartition {
		get { return addressToken; }
	}
	
}
public sealed class PluginSet : DomainStream {
	private bool targetBackground;
	/// <summary>
	/// Returned by UnregisterIcon as IReadOnlyList&lt;SymbolType&gt;, which compiles because
	/// IReadOnlyList is covariant and DockingPaneSite is a SymbolType; the same live list is
	/// returned.
	/// </summary>
	public System.Collections.Generic.List<DockingPaneSite> nl = new System.Collections.Generic.List<DockingPaneSite>();
	public PluginSet() {
	}

	public System.Collections.Generic.IReadOnlyList<SymbolType> UnregisterIcon {
		get { return nl; }
	}
	public bool PrintPartition {
		get { return targetBackground; }
		set { this.targetBackground = value; }
	}
}
public sealed class PageCollection : SymbolProvider {
	public int reasonLength = MenuItemHelper.UnregisterIcon(31853);
	public System.Collections.Generic.List<int> nm = new System.Collections.Generic.List<int>();
	public System.Collections.Generic.List<int> nodeInstance = new System.Collections.Generic.List<int>();
	public System.Collections.Generic.List<int> addressToken = new System.Collections.Generic.List<int>();
	public PageCollection() {
	}

	public int UnregisterIcon {
		get { return reasonLength; }
	}
	public System.Collections.Generic.IReadOnlyList<int> PrintPartition {
		get { return nm; }
	}
	public System.Collections.Generic.IReadOnlyList<int> HideResource {
		get { return nodeInstance; }
	}
	public System.Collections.Generic.IReadOnlyList<int> OrderOptions {
		get { return addressToken; }
	}
}
public sealed class ServerEventArgs : AspectProvider {
	public System.Collections.Generic.List<SymbolProvider> reasonLength = new System.Collections.Generic.List<SymbolProvider>();

	public ServerEventArgs() {
	}

	public System.Collections.Generic.IReadOnlyList<SymbolProvider> UnregisterIcon {
		get { return reasonLength; }
	}
	

}
public sealed class PaneEventArgs : ContextStack {
	public bool reasonLength;
	public PaneEventArgs() {
	}
	public bool UnregisterIcon {
		get { return reasonLength; }
	}
	
}
public sealed class DatabaseHelper : DomainLayout {
	private bool prefixStrength;
	private bool colorLink;
	public System.Collections.Generic.Dictionary<int, bool> nn = new System.Collections.Generic.Dictionary<int, bool>();
	public DatabaseHelper() {
	}
	/// <summary>
	/// Returns the dictionary itself as IDictionary, so callers can add and remove entries; the two
	/// flags beside it are plain settable values.
	/// </summary>
	public System.Collections.Generic.IDictionary<int, bool> UnregisterIcon {
		get { return nn; }
	}
	public bool PrintPartition {
		get { return prefixStrength; }
		set { this.prefixStrength = value; }
	}
	public bool HideResource {
		get { return colorLink; }
		set { this.colorLink = value; }
	}
}
public sealed class FunctionContext : ContextProvider {
	private bool prefixStrength;
	private bool colorLink;
	public System.Collections.Generic.Dictionary<int, string> no = new System.Collections.Generic.Dictionary<int, string>();
	public FunctionContext() {
	}
	public System.Collections.Generic.IDictionary<int, string> UnregisterIcon {
		get { return no; }
	}
	public bool PrintPartition {
		get { return prefixStrength; }
		set { this.prefixStrength = value; }
	}
	public bool HideResource {
		get { return colorLink; }
		set { this.colorLink = value; }
	}
}
public sealed class DirectoryEventArgs : ControlProvider {
	private bool prefixStrength;
	public System.Collections.Generic.Dictionary<int, int> np = new System.Collections.Generic.Dictionary<int, int>();
	public DirectoryEventArgs() {
	}
	public System.Collections.Generic.IDictionary<int, int> UnregisterIcon {
		get { return np; }
	}
	public bool PrintPartition {
		get { return prefixStrength; }
		set { this.prefixStrength = value; }
	}
	

}
public class AddinInvoker
{
	/// <summary>
	/// Assigned once by the static constructor; the field is public and not readonly, so other code
	/// can replace or edit the table afterwards.
	/// </summary>
	public static System.Collections.Generic.List<System.Collections.Generic.List<MelveRix.SolbenorGroupId>> reasonLength;
	public AddinInvoker()
	{
	}
	/// <summary>
	/// Builds four rows of three SolbenorGroupId values each, cast from MenuItemHelper results, and
	/// publishes the table only after every row is in place.
	/// </summary>
	static AddinInvoker()
	{
		System.Collections.Generic.List<System.Collections.Generic.List<MelveRix.SolbenorGroupId>> levelMap = new System.Collections.Generic.List<System.Collections.Generic.List<MelveRix.SolbenorGroupId>>();
		levelMap.Add(new System.Collections.Generic.List<MelveRix.SolbenorGroupId> {
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31857),
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31861),
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31865)});
		levelMap.Add(new System.Collections.Generic.List<MelveRix.SolbenorGroupId> {
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31869),
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31873),
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31877)});
		levelMap.Add(new System.Collections.Generic.List<MelveRix.SolbenorGroupId> {
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31881),
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31885),
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31889)});
		levelMap.Add(new System.Collections.Generic.List<MelveRix.SolbenorGroupId> {
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31893),
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31897),
			(MelveRix.SolbenorGroupId)MenuItemHelper.UnregisterIcon(31901)});
		reasonLength = levelMap;
	}
}
public sealed class ServerTree : ConfigInfo {
	public int reasonLength;
	public int nodeInstance;
	public string nq;
	public int addressToken;
	public int timerMap;
	public ServerTree() {
	}
	public int UnregisterIcon {
		get { return reasonLength; }
	}
	public int PrintPartition {
		get { return nodeInstance; }
	}
	public string HideResource {
		get { return nq; }
	}
	public int OrderOptions {
		get { return addressToken; }
	}
	public int OrderTextFile {
		get { return timerMap; }
	}
}
public sealed class WindowHelper : ReferenceSerializer {
	public System.Collections.Generic.List<ServerTree> reasonLength = new System.Collections.Generic.List<ServerTree>();
	public WindowHelper() {
	}
	public System.Collections.Generic.IReadOnlyList<ServerTree> UnregisterIcon {
		get { return reasonLength; }
	}
}
public sealed class CommandHelper : FunctionStack {
	public int reasonLength;
	public int nodeInstance;
	public int addressToken;
	public int timerMap;
	public int pathSet;
	public System.Collections.Generic.List<int> nr = new System.Collections.Generic.List<int>();
	public CommandHelper() {
	}
	public int UnregisterIcon {
		get { return reasonLength; }
	}
	public int PrintPartition {
		get { return nodeInstance; }
	}
	public System.Collections.Generic.List<int> HideResource {
		get { return nr; }
	}
	public int OrderOptions {
		get { return addressToken; }
	}
	public int OrderTextFile {
		get { return timerMap; }
	}
	public int CloseConfig {
		get { return pathSet; }
	}
}
public sealed class ToolbarSettings : CommandAttribute {
	public System.Collections.Generic.List<CommandHelper> reasonLength = new System.Collections.Generic.List<CommandHelper>();
	public ToolbarSettings() {
	}
	public System.Collections.Generic.IReadOnlyList<CommandHelper> UnregisterIcon {
		get { return reasonLength; }
	}
}
/// <summary>
/// WindowSet sets the two ints but never ns, so records it produces keep ns false.
/// </summary>
public class EditorStack : DeviceSite {
	public int reasonLength;
	public int nodeInstance;
	public bool ns;
	public EditorStack() {
	}
	public int UnregisterIcon {
		get { return reasonLength; }
	}
	public int PrintPartition {
		get { return nodeInstance; }
	}
	public bool HideResource {
		get { return ns; }
	}
}
public class MenuTree : XmlFileEventArgs<string, DeviceSite, EditorStack> {
	public MenuTree(ActivityManager reasonCode) : base(reasonCode) {
	}


	/// <summary>
	/// Builds the designer for one string key. It fetches an AspectSite through
	/// OrderOptions.HideResource&lt;string,AspectSite&gt;(), then passes that record's EditorStack,
	/// together with the key and this tree, into a new ToolbarSet.
	/// </summary>
	protected override DialogDesigner<string, DeviceSite, EditorStack> UnregisterIcon(string reasonCode) {
		var mat1=OrderOptions.HideResource<string,AspectSite>().UnregisterIcon(reasonCode);
		return new ToolbarSet(reasonCode,this, mat1.reasonLength);
	}
}
public sealed class ToolbarSet : DialogDesigner<string, DeviceSite, EditorStack> {

	public ToolbarSet(string reasonCode, MenuTree message, EditorStack housePath) : base(reasonCode, message, housePath) {
	}

	/// <summary>
	/// These two overrides move the base CloseConfig value in opposite directions by MenuItemHelper
	/// amounts.
	/// </summary>
	protected override void UnregisterIcon() {
		CloseConfig = CloseConfig + MenuItemHelper.UnregisterIcon(31905);
	}
	protected override void PrintPartition() {
		CloseConfig = CloseConfig - MenuItemHelper.UnregisterIcon(31909);
	}
	

}
public class SymbolLayout : XmlFileEventArgs<EmulatorSite, TextFileType, BookmarkInvoker> {
	public SymbolLayout(ActivityManager reasonCode) : base(reasonCode) {
	}


	/// <summary>
	/// Same pattern as MenuTree for EmulatorSite keys: the PcitureLayout's BookmarkInvoker becomes
	/// the data of a new ActivatorList.
	/// </summary>
	protected override DialogDesigner<EmulatorSite, TextFileType, BookmarkInvoker> UnregisterIcon(EmulatorSite reasonCode) {
		var mat1=OrderOptions.HideResource<EmulatorSite,PcitureLayout>().UnregisterIcon(reasonCode);
		return new ActivatorList(reasonCode,this, mat1.reasonLength);
	}
}
public sealed class ActivatorList : DialogDesigner<EmulatorSite, TextFileType, BookmarkInvoker> {

	public ActivatorList(EmulatorSite reasonCode, SymbolLayout message, BookmarkInvoker housePath) : base(reasonCode, message, housePath) {
	}

	/// <summary>
	/// Mirrors ToolbarSet: one override raises CloseConfig and the other lowers it.
	/// </summary>
	protected override void UnregisterIcon() {
		CloseConfig = CloseConfig + MenuItemHelper.UnregisterIcon(31913);
	}
	protected override void PrintPartition() {
		CloseConfig = CloseConfig - MenuItemHelper.UnregisterIcon(31917);
	}
}

 public sealed class WindowSet :NodeConverter<string,AspectSite> {
 	public WindowSet(System.Data.IDbConnection reasonCode) : base(reasonCode) {
 	}

 	/// <summary>
 	/// Runs two scalar queries on one command. The first, keyed by nodeReason, gives reasonLength.
 	/// The second is formatted with that result to give nodeInstance, so the order cannot be
 	/// swapped.
 	/// </summary>
 	protected override AspectSite UnregisterIcon(System.Data.IDbConnection reasonCode, string nodeReason) {
 		var batteryReason=new AspectSite();
 		batteryReason.reasonLength = new EditorStack();
 		System.Data.IDbCommand restValue = reasonCode.CreateCommand();
 		// The command is reused for both queries by replacing CommandText, and is disposed when
 		// the block exits, even on an exception.
 		using (restValue)
 		{
 			// Single quotes in the key are doubled so it can sit inside a quoted SQL literal; a
 			// null key stays null through the ?. operator.
 			restValue.CommandText = string.Format(ServerInvoker.UnregisterIcon(1703712), nodeReason?.Replace("'", "''"));
 			// Convert.ToInt32 turns a null scalar (no row) into 0 but throws InvalidCastException
 			// on DBNull.
 			batteryReason.reasonLength.reasonLength = Convert.ToInt32(restValue.ExecuteScalar());
 			restValue.CommandText = string.Format(ServerInvoker.UnregisterIcon(1703813), batteryReason.reasonLength.reasonLength);
 			batteryReason.reasonLength.nodeInstance = Convert.ToInt32(restValue.ExecuteScalar());
 		}
 		return batteryReason;
 	}
}
public sealed class StreamInvoker : NodeConverter<EmulatorSite, PcitureLayout> {
	public StreamInvoker(System.Data.IDbConnection reasonCode) : base(reasonCode) {
	}
	/// <summary>
	/// Resolves each string in message.UnregisterIcon to one int, paired with the SymbolManager at
	/// the same index in message.PrintPartition. Both branches add exactly one value, so the output
	/// list lines up index for index with the input.
	/// </summary>
	protected override PcitureLayout UnregisterIcon(System.Data.IDbConnection reasonCode, EmulatorSite message) {
		PcitureLayout batteryPath = new PcitureLayout();
		batteryPath.reasonLength = new BookmarkInvoker();
		int num1 = MenuItemHelper.UnregisterIcon(31921);
		while (num1 != (message.UnregisterIcon).Count) {
			string colorContext = message.UnregisterIcon[num1];
			SymbolManager restValue1 = message.PrintPartition[num1];
			// A null entry skips the database and records a fallback value from MenuItemHelper.
			if (colorContext == null) {
				batteryPath.reasonLength.reasonLength.Add(MenuItemHelper.UnregisterIcon(31925));
			} else {
				// Each entry gets its own command, disposed after its single read.
				using (System.Data.IDbCommand restValue2 = reasonCode.CreateCommand()) {
					restValue2.CommandText = string.Format(ServerInvoker.UnregisterIcon(1703904), colorContext.Replace("'", "''"));
					// With a SymbolManager present, the text gains an opening fragment, then one
					// formatted int per item of its UnregisterIcon list, then a closing fragment.
					// Each piece is joined on through RegistryAttribute.UnregisterIcon.
					if (restValue1 != null) {
						restValue2.CommandText = RegistryAttribute.UnregisterIcon(restValue2.CommandText, ServerInvoker.UnregisterIcon(1704252));
						int num2 = MenuItemHelper.UnregisterIcon(31929);
						while (num2 != (restValue1.UnregisterIcon).Count) {
							// Each item is cast to int before formatting, so only its numeric
							// value reaches the query text.
							restValue2.CommandText = RegistryAttribute.UnregisterIcon(restValue2.CommandText, string.Format(ServerInvoker.UnregisterIcon(1704265), (int) restValue1.UnregisterIcon[num2]));
							// The separator fragment is appended after every item except the one
							// at Count minus a MenuItemHelper offset.
							if (num2 != (restValue1.UnregisterIcon).Count - MenuItemHelper.UnregisterIcon(31933))
								restValue2.CommandText = RegistryAttribute.UnregisterIcon(restValue2.CommandText, ServerInvoker.UnregisterIcon(1704306));
							num2 += MenuItemHelper.UnregisterIcon(31937);
						}
						restValue2.CommandText = RegistryAttribute.UnregisterIcon(restValue2.CommandText, ServerInvoker.UnregisterIcon(9516));
					}
					// This last fragment is added whether or not a SymbolManager was present.
					restValue2.CommandText = RegistryAttribute.UnregisterIcon(restValue2.CommandText, ServerInvoker.UnregisterIcon(1704315));
					using (System.Data.IDataReader puzzleLegacy = restValue2.ExecuteReader()) {
						// Only the first row is read. A missing row records a fallback value, and
						// GetInt32 throws if the column holds DBNull.
						if (puzzleLegacy.Read())
							batteryPath.reasonLength.reasonLength.Add(puzzleLegacy.GetInt32(MenuItemHelper.UnregisterIcon(31941)));
						else
							batteryPath.reasonLength.reasonLength.Add(MenuItemHelper.UnregisterIcon(31945));
					}
				}
			}
			num1 += MenuItemHelper.UnregisterIcon(31949);
		}
		return batteryPath;
	}
}
}
