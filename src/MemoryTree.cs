/*
 * Holds and shows the state of a floating point panel. ActionSite is the model: it keeps a
 * container rectangle, a preferred size and an anchor, and from these computes the panel
 * rectangle. When a point is selected it fetches the caption, the related ids and the group
 * through three queries in sequence, and after each change it calls its registered listeners with
 * itself as a BookmarkStream. DatabaseContext is the controller over an ActionSite and a
 * TextFileLayout. It turns user actions into calls on handler delegates given to ResolveSolution
 * and tracks drag state. View is an Android FrameLayout that sends clicks and touches to the
 * AssistantOptions obtained from its attached control, and redraws from a BookmarkStream in
 * OnContentsChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Opengl;
using Android.Views;
using Android.Widget;
using MelveRix;

namespace jaldezo
{
	/// <summary>
	/// Has an empty constructor; the working types are nested inside it.
	/// </summary>
	public class MemoryTree
	{
		public MemoryTree() { }

		/// <summary>
		/// Four label strings. The nine-argument ClosePlugin copies one of them into pointName,
		/// chosen by symmetry and primarySide. The constructor receives them as pathSet.
		/// </summary>
		public sealed class ToolbarContext
		{
			public string reasonLength;
			public string nodeInstance;
			public string addressToken;
			public string timerMap;
		}

		public sealed class ActionSite : WindowConverter.DialogSite, BookmarkStream
		{
			/// <summary>
			/// Creates the inner TreeNodeSite with the same context object and timerMap. It
			/// subscribes ClosePlugin(ImageSite) so that changes in the inner model reach this
			/// model's listeners. It then runs seven probes on addressToken to fill productNames.
			/// </summary>
			public ActionSite (int reasonLength, ContextInvoker nodeInstance, object addressToken, ConfigConverter timerMap, ToolbarContext pathSet) : base (reasonLength, nodeInstance)
			{
				labels = pathSet;
				browserModel = new ToolbarQueue.TreeNodeSite (MenuItemHelper.UnregisterIcon (52957), nodeInstance, MenuItemHelper.UnregisterIcon (52961) != 0, timerMap, StubQueue.reasonLength);
				browserModel.CompactMode = MenuItemHelper.UnregisterIcon (52965) != 0;
				browserModel.ClosePlugin (new ToolbarQueue.TreeNodeSite.ControlSettings (ClosePlugin));
				// True when the lookup returns a value equal to the reference value it was passed.
				// EditAspect uses this to choose between rootPropStore and a fixed result.
				syncObjectLength = ConditionTree.UnregisterIcon (addressToken, RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1685954), ToolboxTree.nodeInstance)).Equals (RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1685954), ToolboxTree.nodeInstance));
				// Each probe adds entries only when the lookup returns something other than the
				// reference value it was passed. The Dictionary indexer replaces an existing key
				// instead of throwing, so a repeated family id keeps the last name assigned.
				if (!BookmarkSite.UnregisterIcon (addressToken, RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1685974), ToolboxTree.nodeInstance)).Equals (RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1685974), ToolboxTree.nodeInstance))) {
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (52969)] = ServerInvoker.UnregisterIcon (1722676);
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (52973)] = ServerInvoker.UnregisterIcon (1722676);
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (52977)] = ServerInvoker.UnregisterIcon (1722676);
				}
				if (!BookmarkList.UnregisterIcon (addressToken, RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1685965), ToolboxTree.nodeInstance)).Equals (RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1685965), ToolboxTree.nodeInstance))) {
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (52981)] = ServerInvoker.UnregisterIcon (1722685);
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (52985)] = ServerInvoker.UnregisterIcon (1722685);
				}
				if (!ViewInvoker.UnregisterIcon (addressToken, RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1686007), ToolboxTree.nodeInstance)).Equals (RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1686007), ToolboxTree.nodeInstance))) {
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (52989)] = ServerInvoker.UnregisterIcon (1722692);
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (52993)] = ServerInvoker.UnregisterIcon (1722692);
				}
				if (!StoreStream.UnregisterIcon (addressToken, RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1686018), ToolboxTree.nodeInstance)).Equals (RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1686018), ToolboxTree.nodeInstance))) {
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (52997)] = ServerInvoker.UnregisterIcon (1722701);
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (53001)] = ServerInvoker.UnregisterIcon (1722701);
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (53005)] = ServerInvoker.UnregisterIcon (1722701);
				}
				if (!StubDictionary.UnregisterIcon (addressToken, RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1686029), ToolboxTree.nodeInstance)).Equals (RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1686029), ToolboxTree.nodeInstance))) {
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (53009)] = ServerInvoker.UnregisterIcon (1722710);
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (53013)] = ServerInvoker.UnregisterIcon (1722710);
				}
				if (!ServerManager.UnregisterIcon (addressToken, RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1686108), ToolboxTree.nodeInstance)).Equals (RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1686108), ToolboxTree.nodeInstance))) {
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (53017)] = ServerInvoker.UnregisterIcon (1722717);
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (53021)] = ServerInvoker.UnregisterIcon (1722717);
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (53025)] = ServerInvoker.UnregisterIcon (1722717);
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (53029)] = ServerInvoker.UnregisterIcon (1722717);
				}
				if (!NodeOptions.UnregisterIcon (addressToken, RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1686141), ToolboxTree.nodeInstance)).Equals (RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1686141), ToolboxTree.nodeInstance))) {
					productNames [(SolbenorFamilyId)MenuItemHelper.UnregisterIcon (53033)] = ServerInvoker.UnregisterIcon (1722726);
				}
			}

			/// <summary>
			/// Registers a change listener. It throws InvalidOperationException when the inherited
			/// b_ flag is set, and ArgumentNullException on null. List.Add accepts duplicates, so a
			/// listener added twice is called twice by ReduceAspect.
			/// </summary>
			public void ClosePlugin (ConfigInvoker reasonLength) {
				if (b_)
					throw new InvalidOperationException ();
				if (reasonLength == null)
					throw new ArgumentNullException ();
				listeners.Add (reasonLength);
			}

			/// <summary>
			/// Selects a new point. The parameters do not map to fields of the same name:
			/// addressToken goes to primarySide, timerMap to this.addressToken, pathSet to
			/// this.timerMap, and propStoreCache to managerCollection. The method resets the texts,
			/// picks pointName and the product name, then restarts the query chain and notifies
			/// listeners.
			/// </summary>
			public void ClosePlugin (int reasonLength, Symmetry nodeInstance, bool addressToken, bool timerMap, bool pathSet, bool propStoreCache, int managerCollection, ImageDictionary.MenuItemFactory syncObjectLength, SolbenorFamilyId rootPropStore) {
				pointId = reasonLength;
				contextId = managerCollection;
				symmetry = nodeInstance;
				primarySide = addressToken;
				this.addressToken = timerMap;
				this.timerMap = pathSet;
				// The pathSet and propStoreCache fields are reset here. They stay at these values
				// until the points callback recomputes them from the query result.
				this.pathSet = MenuItemHelper.UnregisterIcon (52797) != 0;
				this.propStoreCache = MenuItemHelper.UnregisterIcon (52801) != 0;
				browserModel.ClosePlugin (managerCollection, reasonLength, "");
				this.managerCollection = propStoreCache;
				caption = "";
				caption2 = "";
				description = "";
				postfix = "";
				// pointName is set only when the pathSet argument and the stored timerMap argument
				// are both true. When that holds, labels must be non-null; otherwise pointName is
				// cleared.
				if (pathSet && this.addressToken) {
					if ((int)nodeInstance == MenuItemHelper.UnregisterIcon (52805))
						pointName = labels.nodeInstance;
					else if ((int)nodeInstance == MenuItemHelper.UnregisterIcon (52809))
						pointName = labels.addressToken;
					else if (primarySide)
						pointName = labels.reasonLength;
					else
						pointName = labels.timerMap;
				} else
					pointName = "";
				// The points callback calls pointFilter for each related id. It must therefore be
				// non-null whenever a point with related ids is selected.
				pointFilter = syncObjectLength;
				// The points callback appends with AddRange, so this clear stops ids of the
				// previous point from building up.
				relatedIds.Clear ();
				// A family id found in productNames sets rootPropStore from one looked-up value
				// and uses the mapped name. Any other id sets it from another looked-up value and
				// falls back to the default name that the field starts with.
				if (productNames.ContainsKey (rootPropStore)) {
					this.rootPropStore = MenuItemHelper.UnregisterIcon (52813) != 0;
					productName = productNames [rootPropStore];
				} else {
					this.rootPropStore = MenuItemHelper.UnregisterIcon (52817) != 0;
					productName = ServerInvoker.UnregisterIcon (549);
				}
				// Listeners are notified after the queries are issued. They see an empty caption
				// at this point, and View shows its progress bar while ChangeOptions is empty.
				EnableRegistry ();
				ReduceAspect ();
			}

			/// <summary>
			/// DatabaseContext compares this id with a sentinel before it calls any of its
			/// single-point handlers.
			/// </summary>
			public int FindStub {
				get {
					return pointId;
				}
			}

			public int NavigatePlugin {
				get {
					return contextId;
				}
			}

			/// <summary>
			/// The setter recomputes the panel rectangle only when the value really changes.
			/// Assigning the same rectangle sends no notification.
			/// </summary>
			public Rectangle ContainerBounds {
				get {
					return reasonLength;
				}
				set {
					if (!value.Equals (reasonLength)) {
						reasonLength = value;
						EditDirectory ();
					}
				}
			}

			/// <summary>
			/// The panel rectangle computed by EditDirectory, or moved by ClosePlugin(int, int). It
			/// has no setter.
			/// </summary>
			public Rectangle ShowProject {
				get {
					return nodeInstance;
				}
			}

			/// <summary>
			/// Same pattern as ContainerBounds: a changed size triggers EditDirectory and, through
			/// it, a notification.
			/// </summary>
			public Size CloseCommand {
				get {
					return preferredSize;
				}
				set {
					if (!value.Equals (preferredSize)) {
						preferredSize = value;
						EditDirectory ();
					}
				}
			}

			/// <summary>
			/// Changing the anchor moves the panel. EditDirectory first clamps the stored anchor
			/// into the container.
			/// </summary>
			public Point NavigateProject {
				get {
					return anchor;
				}
				set {
					if (!value.Equals (anchor)) {
						anchor = value;
						EditDirectory ();
					}
				}
			}

			/// <summary>
			/// Switches whether sideHint decides the panel edge in EditDirectory.
			/// </summary>
			public bool UseSideHint {
				get {
					return useSideHint;
				}
				set {
					if (value != useSideHint) {
						useSideHint = value;
						EditDirectory ();
					}
				}
			}

			/// <summary>
			/// Stores the hint without recomputing. It takes effect at the next EditDirectory, and
			/// only while UseSideHint is true.
			/// </summary>
			public void ClosePlugin (Point reasonLength) {
				sideHint = reasonLength;
			}

			public Symmetry ClearTextFile {
				get {
					return symmetry;
				}
			}

			public bool QuoteResource {
				get {
					return primarySide;
				}
			}

			public bool ExitPage {
				get {
					return addressToken;
				}
			}

			public bool EnableFile {
				get {
					return timerMap;
				}
			}

			public bool FreeDatabase {
				get {
					return pathSet;
				}
			}

			public bool UncheckImage {
				get {
					return propStoreCache;
				}
			}

			public IReadOnlyList<int> GenerateComponent {
				get {
					return relatedIds;
				}
			}

			public string ChangeOptions {
				get {
					return caption;
				}
			}

			public string ConnectDeployment {
				get {
					return caption2;
				}
			}

			public string ClearImage {
				get {
					return description;
				}
			}

			public string AllocateDisk {
				get {
					return postfix;
				}
			}

			public string RebuildIcon {
				get {
					return pointName;
				}
			}

			/// <summary>
			/// Returns the value passed as the propStoreCache argument of the nine-argument
			/// ClosePlugin. View uses it to show or hide the hidden-point button.
			/// </summary>
			public bool CloneIcon {
				get {
					return managerCollection;
				}
			}

			/// <summary>
			/// Write-only. It passes the connection to the inner model and reissues the queries,
			/// because EnableRegistry reads OrderTextFile, CloseConfig and Connect from it.
			/// </summary>
			public ConnectionFactory SaveStub {
				set {
					browserModel.SaveStub = value;
					connection = value;
					EnableRegistry ();
				}
			}

			/// <summary>
			/// When the constructor's first probe matched its reference value, this returns
			/// rootPropStore; otherwise it returns a fixed looked-up flag. View gates every
			/// point-editing button on this value.
			/// </summary>
			public bool EditAspect {
				get {
					if (syncObjectLength)
						return rootPropStore;
					else
						return MenuItemHelper.UnregisterIcon (52821) != 0;
				}
			}

			/// <summary>
			/// Set by the nine-argument ClosePlugin from whether the family id was in productNames.
			/// View uses it to choose between the caption layout and the shopping layout.
			/// </summary>
			public bool CheckPage {
				get {
					return rootPropStore;
				}
			}

			public string CleanControl {
				get {
					return productName;
				}
			}

			/// <summary>
			/// ChangeServer and BrowserModel return the same object. View.AttachModel passes the
			/// ImageSite form on to the inner browser view.
			/// </summary>
			public ToolbarQueue.ImageSite ChangeServer {
				get {
					return browserModel;
				}
			}

			public ToolbarQueue.TreeNodeSite BrowserModel {
				get {
					return browserModel;
				}
			}

			/// <summary>
			/// Moves the panel to (x, y) and keeps its size. x is limited between -width plus a
			/// multiple of the margin and the container's Right minus the margin. y is limited
			/// between a looked-up minimum and Bottom minus the margin. Min is applied after Max,
			/// so the upper bound wins if the two bounds cross. For example, with Right 1000 and
			/// margin 10, an x of 2000 becomes 990.
			/// </summary>
			public void ClosePlugin (int reasonLength, int nodeInstance) {
				int margin = ProcessResolver.UnregisterIcon;
				reasonLength = Math.Max (reasonLength, -this.nodeInstance.Width + MenuItemHelper.UnregisterIcon (52825) * margin);
				reasonLength = Math.Min (reasonLength, this.reasonLength.Right - margin);
				nodeInstance = Math.Max (nodeInstance, MenuItemHelper.UnregisterIcon (52829));
				nodeInstance = Math.Min (nodeInstance, this.reasonLength.Bottom - margin);
				this.nodeInstance = new Rectangle (reasonLength, nodeInstance, ShowProject.Width, this.nodeInstance.Height);
				// Only a notification follows, without EditDirectory. The next EditDirectory call
				// replaces this position with a computed one.
				ReduceAspect ();
			}

			/// <summary>
			/// Resends the inner model's ProcessDirectory together with the current point id, has
			/// it recompute, then notifies this model's listeners.
			/// </summary>
			protected override void PrintPartition () {
				browserModel.ClosePlugin (browserModel.ProcessDirectory, pointId, "");
				browserModel.EditDirectory ();
				ReduceAspect ();
			}

			/// <summary>
			/// Has the inner model rerun its own refresh before this model notifies its listeners.
			/// </summary>
			protected override void HideResource () {
				browserModel.EnableRegistry ();
				ReduceAspect ();
			}

			/// <summary>
			/// Teardown. It drops all listeners and the filter, then releases the three pending
			/// requests in the same order as EnableRegistry before disposing the inner model.
			/// </summary>
			protected override void UnregisterIcon () {
				listeners.Clear ();
				pointFilter = null;
				if (captionRequest != null) {
					captionRequest.PrintPartition ();
					captionRequest = null;
				}
				if (pointsRequest != null) {
					pointsRequest.PrintPartition ();
					pointsRequest = null;
				}
				if (groupRequest != null) {
					groupRequest.PrintPartition ();
					groupRequest = null;
				}
				base.EnableRegistry ();
				((WindowConverter.DialogSite)browserModel).Dispose();
			}

			/// <summary>
			/// Computes the panel rectangle from the container, the anchor and the preferred size.
			/// </summary>
			void EditDirectory () {
				// anchor is a field, so assigning its X and Y changes it in place. Through a
				// property, these writes would modify a copy and would not compile.
				anchor.X = Math.Max (anchor.X, reasonLength.Left);
				anchor.X = Math.Min (anchor.X, reasonLength.Right);
				anchor.Y = Math.Max (anchor.Y, reasonLength.Top);
				anchor.Y = Math.Min (anchor.Y, reasonLength.Bottom);
				int width = Math.Min (preferredSize.Width, reasonLength.Width);
				int height = Math.Min (preferredSize.Height, reasonLength.Height);
				// Only the panel's size along the container's longer side is reduced, to the
				// larger gap on either side of the anchor. For example, with container
				// 0,0,1000x600, anchor X 200 and preferred width 400, the width stays min(400,
				// max(200, 800)) = 400.
				if (reasonLength.Width > reasonLength.Height)
					width = Math.Min (width, Math.Max (anchor.X - reasonLength.Left, reasonLength.Right - anchor.X));
				else
					height = Math.Min (height, Math.Max (anchor.Y - reasonLength.Top, reasonLength.Bottom - anchor.Y));
				// The panel is placed against the edge opposite the anchor's part of the
				// container. Continuing the example, if 200 falls before the split, left = 1000 −
				// 400 = 600.
				int left = anchor.X < (reasonLength.Left + reasonLength.Width / MenuItemHelper.UnregisterIcon (52833)) ? reasonLength.Right - width : reasonLength.Left;
				int top = anchor.Y < (reasonLength.Top + reasonLength.Height / MenuItemHelper.UnregisterIcon (52837)) ? reasonLength.Bottom - height : reasonLength.Top;
				// With a side hint, only the axis along the longer side is overridden, by
				// comparing the hint coordinate with a looked-up threshold.
				if (useSideHint) {
					if (reasonLength.Width < reasonLength.Height)
						top = sideHint.Y < MenuItemHelper.UnregisterIcon (52841) ? reasonLength.Bottom - height : reasonLength.Top;
					else
						left = sideHint.X < MenuItemHelper.UnregisterIcon (52845) ? reasonLength.Right - width : reasonLength.Left;
				}
				nodeInstance = new Rectangle (left, top, width, height);
				// Rectangle.Intersect clips the result to the container. If there is no overlap,
				// it becomes Rectangle.Empty.
				nodeInstance.Intersect (reasonLength);
				ReduceAspect ();
			}

			/// <summary>
			/// Starts the chain of queries for the current point: caption, then related points,
			/// then group. Each callback disposes its own request and issues the next one. Pending
			/// caption, points and group requests are disposed here before the new caption query is
			/// issued.
			/// </summary>
			void EnableRegistry () {
				if (captionRequest != null) {
					captionRequest.PrintPartition ();
					captionRequest = null;
				}
				if (pointsRequest != null) {
					pointsRequest.PrintPartition ();
					pointsRequest = null;
				}
				if (groupRequest != null) {
					groupRequest.PrintPartition ();
					groupRequest = null;
				}
				// The caption query uses both the point id and the context id. The connection
				// field starts as a Dialog, so it can be read here before SaveStub is ever set.
				BookmarkInvoker ids = new BookmarkInvoker ();
				ids.reasonLength.Add (pointId);
				ids.reasonLength.Add (contextId);
				ReferenceStack query = new ReferenceStack ();
				query.reasonLength = ids;
				query.nk = connection.OrderTextFile;
				query.nodeInstance = connection.CloseConfig;
				query.addressToken = connection.Connect;
				// All the callbacks share the name ClosePlugin. The generic argument types of the
				// TextFileList delegate select which overload each query calls back.
				captionRequest = base.ClosePlugin.HideResource<PathQueue, BitmapResolver> ().UnregisterIcon (query,
					new TextFileList<PathQueue, BitmapResolver> (ClosePlugin));
			}

			/// <summary>
			/// Caption stage. The three texts come from a looked-up entry of the result. Nulls
			/// become empty strings because View reads ChangeOptions.Length and assigns the other
			/// texts to TextViews.
			/// </summary>
			void ClosePlugin (PathQueue reasonLength, DockingPaneTable<BitmapResolver> nodeInstance) {
				caption = nodeInstance.UnregisterIcon.UnregisterIcon [MenuItemHelper.UnregisterIcon (52849)].UnregisterIcon;
				if (caption == null)
					caption = "";
				caption2 = nodeInstance.UnregisterIcon.UnregisterIcon [MenuItemHelper.UnregisterIcon (52853)].PrintPartition;
				if (caption2 == null)
					caption2 = "";
				description = nodeInstance.UnregisterIcon.UnregisterIcon [MenuItemHelper.UnregisterIcon (52857)].UnregisterIcon;
				if (description == null)
					description = "";
				captionRequest.PrintPartition ();
				captionRequest = null;
				// The points query uses only the point id, unlike the caption query. Listeners are
				// notified after the query is issued, so the caption shows while the points are
				// still pending.
				BookmarkInvoker ids = new BookmarkInvoker ();
				ids.reasonLength.Add (pointId);
				pointsRequest = base.ClosePlugin.HideResource<TextFileType, AspectProvider> ().UnregisterIcon (ids,
					new TextFileList<TextFileType, AspectProvider> (ClosePlugin));
				ReduceAspect ();
			}

			/// <summary>
			/// Points stage. pathSet becomes true when the count exceeds a looked-up value, and the
			/// related ids are then appended.
			/// </summary>
			void ClosePlugin (TextFileType reasonLength, DockingPaneTable<AspectProvider> nodeInstance) {
				SymbolProvider points = nodeInstance.UnregisterIcon.UnregisterIcon [MenuItemHelper.UnregisterIcon (52861)];
				pathSet = points.PrintPartition.Count > MenuItemHelper.UnregisterIcon (52865);
				if (pathSet) {
					relatedIds.AddRange (points.OrderOptions);
					// propStoreCache starts at one looked-up value and switches to another at the
					// first id that pointFilter rejects; the break stops further checks. An empty
					// list leaves it at the starting value. View chooses between the add-multi and
					// remove-multi buttons from it.
					propStoreCache = MenuItemHelper.UnregisterIcon (52869) != 0;
					foreach (int id in relatedIds)
						if (!pointFilter.OrderOptions (id)) {
							propStoreCache = MenuItemHelper.UnregisterIcon (52873) != 0;
							break;
						}
				} else {
					relatedIds.Clear ();
					propStoreCache = MenuItemHelper.UnregisterIcon (52877) != 0;
				}
				pointsRequest.PrintPartition ();
				pointsRequest = null;
				PluginSet request;
				request = new PluginSet ();
				// The group query asks about only the current point, with a single site entry.
				var site = new DockingPaneSite ();
				site.nodeInstance = pointId;
				site.addressToken = DockingPaneSite.reasonLength;
				request.nl.Add (site);
				groupRequest = base.ClosePlugin.HideResource<DomainStream, DomainStream> ().UnregisterIcon (request,
					new TextFileList<DomainStream, DomainStream> (ClosePlugin));
				ReduceAspect ();
			}

			/// <summary>
			/// Last stage. Unless the group equals one of two excluded values, the matching
			/// SolbenorGroupId name is trimmed and formatted into the postfix. If no enum value matches,
			/// the text stays at its initial value. A null text leaves postfix unchanged and
			/// notifies no one.
			/// </summary>
			void ClosePlugin (DomainStream reasonLength, DockingPaneTable<DomainStream> nodeInstance) {
				int group = nodeInstance.UnregisterIcon.UnregisterIcon [MenuItemHelper.UnregisterIcon (52881)].PrintPartition;
				// The request is released before the group is formatted. A later early exit
				// therefore cannot leave it pending.
				groupRequest.PrintPartition ();
				groupRequest = null;
				string text = ViewCollection.reasonLength;
				if (group != MenuItemHelper.UnregisterIcon (52885) && group != MenuItemHelper.UnregisterIcon (52889))
					foreach (SolbenorGroupId id in System.Enum.GetValues (typeof(SolbenorGroupId)))
						if ((int)id == group) {
							text = id.ToString ();
							if (text.Length != MenuItemHelper.UnregisterIcon (52893))
								text = text.Substring (MenuItemHelper.UnregisterIcon (52897));
							text = RegistryAttribute.UnregisterIcon (ServerInvoker.UnregisterIcon (1722665), text);
							break;
						}
				if (text != null) {
					postfix = text;
					ReduceAspect ();
				}
			}

			/// <summary>
			/// Called by the inner model when it changes. It forwards the change to this model's
			/// listeners so views watching the outer model redraw.
			/// </summary>
			void ClosePlugin (ToolbarQueue.ImageSite reasonLength) {
				ReduceAspect ();
			}

			/// <summary>
			/// Calls listeners in registration order with this model. Because it uses an index loop
			/// instead of foreach, a listener added during notification does not cause a
			/// collection-modified exception.
			/// </summary>
			void ReduceAspect () {
				for (int index = MenuItemHelper.UnregisterIcon (52901); index != listeners.Count; index += MenuItemHelper.UnregisterIcon (52905))
					listeners [index] (this);
			}

			List<ConfigInvoker> listeners = new List<ConfigInvoker> ();
			/// <summary>
			/// Container bounds, as read through ContainerBounds.
			/// </summary>
			Rectangle reasonLength = new Rectangle (MenuItemHelper.UnregisterIcon (52909), MenuItemHelper.UnregisterIcon (52913), MenuItemHelper.UnregisterIcon (52917), MenuItemHelper.UnregisterIcon (52921));
			/// <summary>
			/// The computed panel rectangle, exposed as ShowProject.
			/// </summary>
			Rectangle nodeInstance = new Rectangle (MenuItemHelper.UnregisterIcon (52925), MenuItemHelper.UnregisterIcon (52929), MenuItemHelper.UnregisterIcon (52933), MenuItemHelper.UnregisterIcon (52937));
			Point anchor;
			Size preferredSize = new Size (MenuItemHelper.UnregisterIcon (52941), MenuItemHelper.UnregisterIcon (52945));
			bool useSideHint;
			Point sideHint;
			/// <summary>
			/// Point and context ids start at looked-up values until the first selection.
			/// </summary>
			int pointId = MenuItemHelper.UnregisterIcon (52949);
			int contextId = MenuItemHelper.UnregisterIcon (52953);
			Symmetry symmetry;
			bool primarySide;
			bool addressToken;
			bool timerMap;
			bool pathSet;
			bool propStoreCache;
			bool managerCollection;
			ConnectionFactory connection = new Dialog ();
			string caption = "", caption2 = "", description = "", postfix = "", pointName = "";
			DockingPaneTable<BitmapResolver> captionRequest;
			DockingPaneTable<AspectProvider> pointsRequest;
			DockingPaneTable<DomainStream> groupRequest;
			ImageDictionary.MenuItemFactory pointFilter;
			/// <summary>
			/// GenerateComponent returns this same list instance, so callers holding it see later
			/// AddRange and Clear calls.
			/// </summary>
			List<int> relatedIds = new List<int> ();
			bool syncObjectLength;
			bool rootPropStore;
			string productName = ServerInvoker.UnregisterIcon (549);
			/// <summary>
			/// Filled only in the constructor and read when a point is selected.
			/// </summary>
			Dictionary<SolbenorFamilyId, string> productNames = new Dictionary<SolbenorFamilyId, string> ();
			ToolbarContext labels;
			/// <summary>
			/// Created in the constructor and disposed in UnregisterIcon.
			/// </summary>
			ToolbarQueue.TreeNodeSite browserModel;

			/// <summary>
			/// Listeners receive the read-only BookmarkStream view of the model.
			/// </summary>
			public delegate void ConfigInvoker (BookmarkStream model);
		}

		/// <summary>
		/// The controller for one ActionSite and one TextFileLayout. It sends user actions to the
		/// handlers set by ResolveSolution, checking each for null, and turns touch moves into move
		/// requests.
		/// </summary>
		public sealed class DatabaseContext : WindowConverter.LineService<ActionSite, TextFileLayout>, AssistantOptions
		{
			public delegate void BookmarkOptions (int identityId);

			public delegate void BookmarkConverter (IReadOnlyList<int> identityIds);

			public delegate void EditorToken ();

			public delegate void PathInfo (int x, int y);

			public DatabaseContext (ActionSite reasonLength, TextFileLayout nodeInstance) : base (reasonLength,
				nodeInstance)
			{
			}

			/// <summary>
			/// Stores the handlers, again with mismatched names. timerMap serves TestCommand,
			/// pathSet serves ClearContext, syncObjectLength serves DeletePartition, rootPropStore
			/// serves FindPciture, and reasonLength serves TestStub. browserService must already
			/// exist, so this call belongs between ListDeployment and EditPartition.
			/// </summary>
			public void ResolveSolution (EditorToken reasonLength, ToolbarQueue.ConfigService.GroupToken nodeInstance,
				ToolbarQueue.ConfigService.IconOptions addressToken, BookmarkOptions timerMap, BookmarkOptions pathSet,
				BookmarkConverter propStoreCache, BookmarkConverter managerCollection,
				BookmarkOptions syncObjectLength, BookmarkOptions rootPropStore, PathInfo idPosition,
				PaneFactory managerCount)
			{
				this.reasonLength = timerMap;
				this.nodeInstance = pathSet;
				addMultiHandler = propStoreCache;
				removeMultiHandler = managerCollection;
				testHandler = reasonLength;
				this.addressToken = syncObjectLength;
				this.timerMap = rootPropStore;
				moveHandler = idPosition;
				shoppingHandler = managerCount;
				browserService.ResolveSolution (nodeInstance, addressToken, null, null, null, null);
				openHandler = nodeInstance;
				iconHandler = addressToken;
			}

			/// <summary>
			/// View calls this when it becomes shown. It recomputes the panel rectangle.
			/// </summary>
			public void UnregisterIcon ()
			{
				base.ResolveSolution.EditDirectory ();
			}

			/// <summary>
			/// View calls this when it becomes hidden. It reissues the model's query chain.
			/// </summary>
			public void PrintPartition ()
			{
				base.ResolveSolution.EnableRegistry ();
			}

			/// <summary>
			/// Calls the handler only when a point is set, that is, when the id differs from the
			/// sentinel.
			/// </summary>
			public void TestCommand () {
				if (reasonLength != null)
					if (base.ResolveSolution.FindStub != MenuItemHelper.UnregisterIcon (53305))
						reasonLength (base.ResolveSolution.FindStub);
			}

			public void ClearContext () {
				if (nodeInstance != null)
					if (base.ResolveSolution.FindStub != MenuItemHelper.UnregisterIcon (53309))
						nodeInstance (base.ResolveSolution.FindStub);
			}

			/// <summary>
			/// Passes the model's live related-id list, and only when the list is not empty.
			/// </summary>
			public void SearchOutline () {
				if (addMultiHandler != null)
					if (base.ResolveSolution.GenerateComponent.Count != 0)
						addMultiHandler (base.ResolveSolution.GenerateComponent);
			}

			public void BatchBuildPage () {
				if (removeMultiHandler != null)
					if (base.ResolveSolution.GenerateComponent.Count != 0)
						removeMultiHandler (base.ResolveSolution.GenerateComponent);
			}

			public void DeletePartition () {
				if (addressToken != null)
					if (base.ResolveSolution.FindStub != MenuItemHelper.UnregisterIcon (53313))
						addressToken (base.ResolveSolution.FindStub);
			}

			public void FindPciture () {
				if (timerMap != null)
					if (base.ResolveSolution.FindStub != MenuItemHelper.UnregisterIcon (53317))
						timerMap (base.ResolveSolution.FindStub);
			}

			public void TestStub () {
				if (testHandler != null)
					testHandler ();
			}

			/// <summary>
			/// Starts a drag. It records the raw touch position and the panel's current top-left
			/// corner.
			/// </summary>
			public void PrintProject (int reasonLength, int nodeInstance) {
				dragging = MenuItemHelper.UnregisterIcon (53321) != 0;
				dragStartX = reasonLength;
				dragStartY = nodeInstance;
				originX = base.ResolveSolution.ShowProject.Left;
				originY = base.ResolveSolution.ShowProject.Top;
			}

			/// <summary>
			/// Touch release resets the flag that CloseContext checks.
			/// </summary>
			public void CloseDisk () {
				dragging = MenuItemHelper.UnregisterIcon (53325) != 0;
			}

			/// <summary>
			/// New position = origin + touch delta. For example, origin (100, 50), start (300, 400)
			/// and a move to (320, 390) give (120, 40). Moves are ignored when no drag is in
			/// progress.
			/// </summary>
			public void CloseContext (int reasonLength, int nodeInstance) {
				if (!dragging)
					return;
				if (moveHandler != null)
					moveHandler (originX + (reasonLength - dragStartX), originY + (nodeInstance - dragStartY));
			}

			/// <summary>
			/// Calls the open handler with a fixed looked-up string and the given context id.
			/// </summary>
			public void PublishClient (int reasonLength) {
				if (openHandler != null)
					openHandler (ServerInvoker.UnregisterIcon (10143), reasonLength);
			}

			public void DisposeXmlFile () {
				if (shoppingHandler != null)
					shoppingHandler ();
			}

			/// <summary>
			/// Connects the inner browser model to the view's browser view. ResolveSolution relies
			/// on this service.
			/// </summary>
			protected override void ListDeployment () {
				browserService = new ToolbarQueue.ConfigService (base.ResolveSolution.BrowserModel, base.View.BrowserView);
			}

			/// <summary>
			/// Registers this controller as the AssistantOptions service.
			/// </summary>
			protected override void SaveStub () {
				AddService<AssistantOptions> (this);
			}

			/// <summary>
			/// Releases the browser service and nulls it. ResolveSolution called after this would
			/// fail.
			/// </summary>
			protected override void EditPartition () {
				browserService.AllocateBitmap ();
				browserService = null;
			}

			BookmarkOptions reasonLength;
			BookmarkOptions nodeInstance;
			BookmarkConverter addMultiHandler, removeMultiHandler;
			BookmarkOptions addressToken;
			BookmarkOptions timerMap;
			EditorToken testHandler;
			PathInfo moveHandler;
			PaneFactory shoppingHandler;
			ToolbarQueue.ConfigService browserService;
			ToolbarQueue.ConfigService.GroupToken openHandler;
			ToolbarQueue.ConfigService.IconOptions iconHandler;

			bool dragging;
			/// <summary>
			/// Raw screen coordinates at drag start and the panel's top-left at that moment.
			/// </summary>
			int dragStartX, dragStartY, originX, originY;
		}

		/// <summary>
		/// The commands View sends: visibility changes, button clicks and touch phases each map to
		/// one member.
		/// </summary>
		public interface AssistantOptions
		{
			void UnregisterIcon ();

			void PrintPartition ();

			void TestCommand ();

			void ClearContext ();

			void SearchOutline ();

			void BatchBuildPage ();

			void DeletePartition ();

			void FindPciture ();

			void TestStub ();

			void PrintProject (int reasonLength, int nodeInstance);

			void CloseContext (int reasonLength, int nodeInstance);

			void CloseDisk ();

			void PublishClient (int reasonLength);

			void DisposeXmlFile ();
		}

		/// <summary>
		/// Read-only form of ActionSite. View.OnContentsChanged reads it in full on every change.
		/// </summary>
		public interface BookmarkStream
		{
			int FindStub {
				get;
			}

			int NavigatePlugin {
				get;
			}

			Rectangle ShowProject {
				get;
			}

			Size CloseCommand {
				get;
			}

			Point NavigateProject {
				get;
			}

			ToolbarQueue.ImageSite ChangeServer {
				get;
			}

			Symmetry ClearTextFile {
				get;
			}

			bool QuoteResource {
				get;
			}

			bool ExitPage {
				get;
			}

			bool EnableFile {
				get;
			}

			bool FreeDatabase {
				get;
			}

			bool UncheckImage {
				get;
			}

			bool CloneIcon {
				get;
			}

			IReadOnlyList<int> GenerateComponent {
				get;
			}

			string ChangeOptions {
				get;
			}

			string ConnectDeployment {
				get;
			}

			string ClearImage {
				get;
			}

			string AllocateDisk {
				get;
			}

			string RebuildIcon {
				get;
			}

			bool EditAspect {
				get;
			}

			bool CheckPage {
				get;
			}

			string CleanControl {
				get;
			}
		}

		/// <summary>
		/// A view contract that also exposes the inner browser view, which
		/// DatabaseContext.ListDeployment binds.
		/// </summary>
		public interface TextFileLayout : WindowConverter.QueueType
		{
			WindowConverter.QueueType BrowserView {
				get;
			}
		}

		/// <summary>
		/// The Android panel view. It inflates its layout, wires clicks and touches to the attached
		/// control's AssistantOptions, and redraws from the model.
		/// </summary>
		public sealed class View : FrameLayout, TextFileLayout, WindowConverter.QueueType, Android.Views.View.IOnTouchListener
		{
			BookmarkStream model;
			WindowConverter.NetworkSet control;
			ToolbarQueue.View browser;

			ImageView addPointView;
			ImageView removePointView;
			ImageView addMultiPointView;
			ImageView removeMultiPointView;
			ImageView changePointSymmetryView;
			ImageView showHiddenPointView;
			TextView pointNameView;
			ProgressBar progressView;
			TextView captionText, postfixText;
			TextView captionText2;

			ImageView captionRefIcon;
			ImageView captionShoppingIcon;

			ViewGroup browserLayout;
			Android.Views.View shoppingLayout;
			Android.Views.View shoppingLayoutClickable;

			TextView shoppingText;
			TextView shoppingButton;

			string shoppingTitleText;
			string shoppingTextFormat;
			string shoppingButtonTextFormat;

			string leftStr, rightStr, bothStr, prnAsNeededStr;

			#region Constructors

			/// <summary>
			/// Every click handler checks control for null, so clicks before AttachControl or after
			/// DetachControl are ignored.
			/// </summary>
			public View (Context ctx, PackageScope typefaces) : base (ctx)
			{
				LayoutInflater inflater = (LayoutInflater)ctx.GetSystemService (ServerInvoker.UnregisterIcon (4532));
				LinearLayout root = (LinearLayout)inflater.Inflate (MenuItemHelper.UnregisterIcon (53181),
					DockingPaneSerializer.reasonLength);
				AddView (root);

				captionText = (TextView)root.FindViewById (MenuItemHelper.UnregisterIcon (53185));
				postfixText = (TextView)root.FindViewById (MenuItemHelper.UnregisterIcon (53189));
				captionText2 = (TextView)root.FindViewById (MenuItemHelper.UnregisterIcon (53193));
				// This touch target drives dragging through OnTouch.
				root.FindViewById (MenuItemHelper.UnregisterIcon (53197)).SetOnTouchListener (
					this);

				captionRefIcon = (ImageView)root.FindViewById (MenuItemHelper.UnregisterIcon (53201));
				// Reads model.NavigatePlugin, so a model must be attached whenever a control is.
				// Clicks with the sentinel context id are ignored.
				captionRefIcon.Click += delegate {
					if (control != null) {
						int contextId = model.NavigatePlugin;
						if (contextId != MenuItemHelper.UnregisterIcon (53177))
							control.CopyNetwork<AssistantOptions> ().PublishClient (contextId);
					}
				};
				captionShoppingIcon = (ImageView)root.FindViewById (MenuItemHelper.UnregisterIcon (53205));
				captionShoppingIcon.Click += delegate {
					if (control != null)
						control.CopyNetwork<AssistantOptions> ().DisposeXmlFile ();
				};

				browserLayout = (ViewGroup)root.FindViewById (MenuItemHelper.UnregisterIcon (53209));
				browser = new ToolbarQueue.View (ctx);
				LinearLayout.LayoutParams browserLayoutParams = new LinearLayout.LayoutParams (
					                                                MenuItemHelper.UnregisterIcon (53213),
					                                                MenuItemHelper.UnregisterIcon (53217));
				browser.LayoutParameters = browserLayoutParams;
				browserLayout.AddView (browser);

				pointNameView = (TextView)root.FindViewById (MenuItemHelper.UnregisterIcon (53221));

				// The progress bar is added to the FrameLayout itself, so it draws over the
				// inflated root.
				progressView = new ProgressBar (ctx);
				LayoutParams progressLayoutParams = new LayoutParams (
					                                    MenuItemHelper.UnregisterIcon (53225),
					                                    MenuItemHelper.UnregisterIcon (53229),
					                                    (GravityFlags)MenuItemHelper.UnregisterIcon (53233));
				progressView.LayoutParameters = progressLayoutParams;
				AddView (progressView);

				showHiddenPointView = (ImageView)root.FindViewById (MenuItemHelper.UnregisterIcon (53237));
				showHiddenPointView.Click += delegate {
					if (control != null)
						control.CopyNetwork<AssistantOptions> ().FindPciture ();
				};
				changePointSymmetryView = (ImageView)root.FindViewById (MenuItemHelper.UnregisterIcon (53241));
				changePointSymmetryView.Click += delegate {
					if (control != null)
						control.CopyNetwork<AssistantOptions> ().DeletePartition ();
				};
				addMultiPointView = (ImageView)root.FindViewById (MenuItemHelper.UnregisterIcon (53245));
				addMultiPointView.Click += delegate {
					if (control != null)
						control.CopyNetwork<AssistantOptions> ().SearchOutline ();
				};
				removeMultiPointView = (ImageView)root.FindViewById (MenuItemHelper.UnregisterIcon (53249));
				removeMultiPointView.Click += delegate {
					if (control != null)
						control.CopyNetwork<AssistantOptions> ().BatchBuildPage ();
				};
				addPointView = (ImageView)root.FindViewById (MenuItemHelper.UnregisterIcon (53253));
				addPointView.Click += delegate {
					if (control != null)
						control.CopyNetwork<AssistantOptions> ().TestCommand ();
				};
				removePointView = (ImageView)root.FindViewById (MenuItemHelper.UnregisterIcon (53257));
				removePointView.Click += delegate {
					if (control != null)
						control.CopyNetwork<AssistantOptions> ().ClearContext ();
				};

				// These are searched from this FrameLayout instead of root. The search still
				// covers the inflated tree added above.
				shoppingLayout = FindViewById (MenuItemHelper.UnregisterIcon (53261));
				shoppingText = (TextView)FindViewById (MenuItemHelper.UnregisterIcon (53265));
				shoppingButton = (TextView)FindViewById (MenuItemHelper.UnregisterIcon (53269));
				shoppingLayoutClickable = FindViewById (MenuItemHelper.UnregisterIcon (53273));
				shoppingLayoutClickable.Click += delegate {
					if (control != null)
						control.CopyNetwork<AssistantOptions> ().DisposeXmlFile ();
				};

				shoppingTitleText = ctx.Resources.GetString (MenuItemHelper.UnregisterIcon (53277));
				shoppingTextFormat = ctx.Resources.GetString (MenuItemHelper.UnregisterIcon (53281));
				shoppingButtonTextFormat = ctx.Resources.GetString (MenuItemHelper.UnregisterIcon (53285));
				leftStr = ctx.Resources.GetString (MenuItemHelper.UnregisterIcon (53289));
				rightStr = ctx.Resources.GetString (MenuItemHelper.UnregisterIcon (53293));
				bothStr = ctx.Resources.GetString (MenuItemHelper.UnregisterIcon (53297));
				prnAsNeededStr = ctx.Resources.GetString (MenuItemHelper.UnregisterIcon (53301));
			}

			#endregion

			public WindowConverter.QueueType BrowserView {
				get {
					return browser;
				}
			}

			public ToolbarQueue.View BrowserViewImpl {
				get {
					return browser;
				}
			}

			/// <summary>
			/// Throws on null, on a control that has no AssistantOptions, or when a control is
			/// already attached; DetachControl must come first. If the view is already shown, it
			/// sends the shown signal at once, because no visibility change will follow.
			/// </summary>
			public void AttachControl (WindowConverter.NetworkSet control) {
				if (control == null)
					throw new ArgumentNullException ();
				if (control.CopyNetwork<AssistantOptions> () == null)
					throw new WindowConverter.DriveEventArgs ();
				if (this.control != null)
					throw new InvalidOperationException ();
				this.control = control;
				if (IsShown)
					this.control.CopyNetwork<AssistantOptions> ().UnregisterIcon ();
			}

			public void DetachControl () {
				control = null;
			}

			/// <summary>
			/// Also attaches the inner browser view to the model's inner model. DetachModel
			/// detaches it in the reverse order.
			/// </summary>
			public void AttachModel (BookmarkStream model) {
				if (model == null)
					throw new ArgumentNullException ();
				this.model = model;
				browser.AttachModel (model.ChangeServer);
			}

			public void DetachModel () {
				browser.DetachModel ();
				model = null;
			}

			/// <summary>
			/// RawX and RawY are screen coordinates, so the drag delta does not change as the view
			/// itself moves. Actions other than down, up and move are ignored.
			/// </summary>
			public bool OnTouch (Android.Views.View view, MotionEvent e) {
				if (control == null)
					return MenuItemHelper.UnregisterIcon (53037) != 0;
				switch (e.Action) {
				case MotionEventActions.Down:
					control.CopyNetwork<AssistantOptions> ().PrintProject ((int)e.RawX, (int)e.RawY);
					break;
				case MotionEventActions.Up:
					control.CopyNetwork<AssistantOptions> ().CloseDisk ();
					break;
				case MotionEventActions.Move:
					control.CopyNetwork<AssistantOptions> ().CloseContext ((int)e.RawX, (int)e.RawY);
					break;
				}
				return MenuItemHelper.UnregisterIcon (53041) != 0;
			}

			/// <summary>
			/// Has the ConfigInvoker signature. CheckPage switches between caption mode and
			/// shopping mode. The add, remove, multi and symmetry buttons are each shown from model
			/// flags and are all gated on EditAspect.
			/// </summary>
			public void OnContentsChanged (BookmarkStream model) {
				pointNameView.Text = model.RebuildIcon;
				captionText.Text = model.CheckPage ? model.ChangeOptions : shoppingTitleText;
				postfixText.Text = model.CheckPage ? model.AllocateDisk : "";
				captionText2.Text = model.CheckPage ? model.ConnectDeployment : "";
				captionRefIcon.Visibility = (ViewStates)(model.CheckPage
					? MenuItemHelper.UnregisterIcon (53049)
					: MenuItemHelper.UnregisterIcon (53045));
				captionShoppingIcon.Visibility = (ViewStates)(model.CheckPage
					? MenuItemHelper.UnregisterIcon (53057)
					: MenuItemHelper.UnregisterIcon (53053));
				browserLayout.Visibility = (ViewStates)(model.CheckPage
					? MenuItemHelper.UnregisterIcon (53065)
					: MenuItemHelper.UnregisterIcon (53061));
				shoppingLayout.Visibility = (ViewStates)(model.CheckPage
					? MenuItemHelper.UnregisterIcon (53073)
					: MenuItemHelper.UnregisterIcon (53069));
				shoppingText.Text = string.Format (shoppingTextFormat, model.ClearImage, model.CleanControl);
				shoppingButton.Text = string.Format (shoppingButtonTextFormat, model.CleanControl);
				// The caption stays empty until the caption query returns, so this shows or hides
				// the progress bar according to whether loading is still pending.
				progressView.Visibility = (ViewStates)(model.ChangeOptions.Length == 0
					? MenuItemHelper.UnregisterIcon (53081)
					: MenuItemHelper.UnregisterIcon (53077));
				addPointView.Visibility = (ViewStates)(!model.EnableFile && model.EditAspect
					? MenuItemHelper.UnregisterIcon (53085)
					: MenuItemHelper.UnregisterIcon (53089));
				removePointView.Visibility = (ViewStates)(model.EnableFile && model.EditAspect
					? MenuItemHelper.UnregisterIcon (53097)
					: MenuItemHelper.UnregisterIcon (53093));
				addMultiPointView.Visibility = (ViewStates)(model.FreeDatabase && !model.UncheckImage && model.EditAspect
					? MenuItemHelper.UnregisterIcon (53101)
					: MenuItemHelper.UnregisterIcon (53105));
				removeMultiPointView.Visibility = (ViewStates)(model.FreeDatabase && model.UncheckImage && model.EditAspect
					? MenuItemHelper.UnregisterIcon (53113)
					: MenuItemHelper.UnregisterIcon (53109));
				changePointSymmetryView.Visibility = (ViewStates)(model.ExitPage && model.EnableFile && model.EditAspect
					? MenuItemHelper.UnregisterIcon (53121)
					: MenuItemHelper.UnregisterIcon (53117));
				showHiddenPointView.Visibility = (ViewStates)(model.CloneIcon
					? MenuItemHelper.UnregisterIcon (53129)
					: MenuItemHelper.UnregisterIcon (53125));
				// When EditAspect is true, this is a fixed looked-up flag. Otherwise it depends on
				// the length of pointName, which the model never leaves null.
				bool commandsAvailable = model.EditAspect
					? MenuItemHelper.UnregisterIcon (53137) != 0
					: model.RebuildIcon.Length > MenuItemHelper.UnregisterIcon (53133);
				FindViewById (MenuItemHelper.UnregisterIcon (53141)).Visibility =
					(ViewStates)(commandsAvailable
						? MenuItemHelper.UnregisterIcon (53149)
						: MenuItemHelper.UnregisterIcon (53145));
				FindViewById (MenuItemHelper.UnregisterIcon (53153)).Visibility =
					(ViewStates)(commandsAvailable
						? MenuItemHelper.UnregisterIcon (53161)
						: MenuItemHelper.UnregisterIcon (53157));
				FindViewById (MenuItemHelper.UnregisterIcon (53165)).Visibility =
					(ViewStates)(commandsAvailable
						? MenuItemHelper.UnregisterIcon (53173)
						: MenuItemHelper.UnregisterIcon (53169));
			}

			/// <summary>
			/// IsShown also checks the ancestors. Shown sends UnregisterIcon, which makes the
			/// controller recompute the layout; hidden sends PrintPartition, which makes it rerun
			/// the queries.
			/// </summary>
			protected override void OnVisibilityChanged (Android.Views.View changedView, ViewStates visibility) {
				base.OnVisibilityChanged (changedView, visibility);
				if (control != null)
					if (IsShown)
						control.CopyNetwork<AssistantOptions> ().UnregisterIcon ();
					else
						control.CopyNetwork<AssistantOptions> ().PrintPartition ();
			}
		}
	}
}
