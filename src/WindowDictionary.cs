/*
 * Implements a selection dialog split into model, view and controller. MenuItemAttribute keeps a
 * deduplicated, sorted list of ContextSet entries, a selected id and a tip flag. Whenever the
 * entries or the settings change, it sends an asynchronous request for display data and tells its
 * registered listeners. View inflates a fixed set of rows, fills them from the model's resolver
 * items, and passes row, okay and tip clicks to the StreamType service of its attached control.
 * ClientScope is that service: it registers itself as StreamType, changes the model's selection or
 * tip flag, and reports the chosen entry to callbacks supplied by the caller.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
namespace jaldezo {
	public class WindowDictionary {

		/// <summary>
		/// Actions the view fires on its control: ReduceSelection gets a row's tag index,
		/// DisconnectNetwork runs for the okay button and ClearAssembly for the tip button.
		/// </summary>
		public interface StreamType {
			void UnregisterIcon ();
			void PrintPartition ();
			void ReduceSelection (int index);
			void DisconnectNetwork ();
			void ClearAssembly ();
		}

		/// <summary>
		/// Read-only view of one selectable entry; UnregisterIcon is its id, which is used for
		/// deduplication, for ordering inside a family and for matching the selected id.
		/// </summary>
		public interface ContextSet {
			int UnregisterIcon { get; }
			MelveRix.Symmetry PrintPartition { get; }
			bool HideResource { get; }
			bool OrderOptions { get; }
			bool OrderTextFile { get; }
			bool CloseConfig { get; }
			int Connect { get; }
			int UpdateBookmark { get; }
			int AddOutline { get; }
			MelveRix.SolbenorFamilyId UncheckTextFile { get; }
		}

		/// <summary>
		/// Plain mutable implementation of ContextSet whose public fields back each getter
		/// directly.
		/// </summary>
		public class AssemblyTable:ContextSet{
			public int reasonLength;
			public MelveRix.Symmetry amu;
			public Boolean amv;
			public Boolean nodeInstance;
			public Boolean addressToken;
			public Boolean timerMap;
			public int amw;
			public int amx;
			public int amy;
			public MelveRix.SolbenorFamilyId amz;
			public AssemblyTable () {
			}

			public int UnregisterIcon {
				get { return reasonLength; }
			}

			public MelveRix.Symmetry PrintPartition {
				get { return amu; }
			}

			public Boolean HideResource {
				get { return amv; }
			}

			public Boolean OrderOptions {
				get { return nodeInstance; }
			}

			public Boolean OrderTextFile {
				get { return addressToken; }
			}

			public Boolean CloseConfig {
				get { return timerMap; }
			}

			public int Connect {
				get { return amw; }
			}

			public int UpdateBookmark {
				get { return amx; }
			}

			public int AddOutline {
				get { return amy; }
			}

			public MelveRix.SolbenorFamilyId UncheckTextFile {
				get { return amz; }
			}
		}

		/// <summary>
		/// What View reads to render the dialog: the entries, the resolver items shown in rows, the
		/// selected id and the tip flag.
		/// </summary>
		public interface ReferenceContext {
			IReadOnlyList<ContextSet> RegisterSolution { get; }
			BitmapResolver BatchBuildImage { get; }
			int AllocateSolution { get; }
			Boolean TestBuilder { get; }
		}

		/// <summary>
		/// Model for the dialog; it keeps at most one outstanding request in pendingRequest and
		/// cancels it before issuing a new one or on teardown.
		/// </summary>
		public sealed class MenuItemAttribute:WindowConverter.DialogSite, ReferenceContext {
			public delegate void DomainDictionary(ReferenceContext model);
			private DockingPaneTable<BitmapResolver> pendingRequest;
			private Boolean showTip;
			private ConnectionFactory settings = new Dialog();
			private IReadOnlyList<ContextSet> entries = new List<ContextSet>();
			private BitmapResolver resolver = new BuilderResolver();
			private int selectedId = MenuItemHelper.UnregisterIcon(56098);
			private List<DomainDictionary> listeners = new List<DomainDictionary>();

			public MenuItemAttribute(int id, ContextInvoker contextInvoker) : base(id, contextInvoker) {
			}

			/// <summary>
			/// Teardown drops every listener and, if a request is in flight, calls PrintPartition
			/// on it and resets the field so that a late response is not awaited.
			/// </summary>
			protected override void UnregisterIcon () {
				listeners.Clear();
				if(pendingRequest!=null) {
					pendingRequest.PrintPartition();
					pendingRequest = PageTable.reasonLength;
				}
			}

			protected override void PrintPartition () {
			}

			protected override void HideResource () {
			}

			/// <summary>
			/// Adds a change listener; it throws if the base b_ flag is set and rejects a null
			/// listener, so the notification loop never invokes null.
			/// </summary>
			public void ClosePlugin (DomainDictionary listener) {
				if(b_) {
					throw new InvalidOperationException();
				}
				if(listener==null) {
					throw new ArgumentNullException ();
				}
				listeners.Add(listener);
			}

			public int AllocateSolution {
				get { return selectedId; }
				// Listeners are notified only on a real change, so setting the current id again
				// does nothing.
				set {
					if(value!=selectedId) {
						selectedId = value;
						ClosePlugin ();
					}
				}
			}

			public Boolean TestBuilder {
				get { return showTip; }
				set {
					if(value!=showTip) {
						showTip = value;
						ClosePlugin ();
					}
				}
			}

			public IReadOnlyList<ContextSet> RegisterSolution {
				get { return entries; }
				// The setter does not store the list directly: it dedups, sorts and re-requests
				// data through the rebuild overload, so the getter may return fewer items than
				// were assigned.
				set { ClosePlugin (value); }
			}

			public BitmapResolver BatchBuildImage {
				get { return resolver; }
			}

			public ConnectionFactory SaveStub {
				// Replacing settings reissues the request for the current entries, because the
				// request carries three settings values.
				set {
					settings = value;
					ClosePlugin (entries);
				}
			}

			/// <summary>
			/// Sort comparison. Entries of the same family are ordered by id, for example ids 7 and
			/// 3 give 7-3=4, so 3 comes first. Otherwise the family integers are compared, after
			/// some families on each side are shifted by a looked-up offset so they sort among the
			/// others.
			/// </summary>
			private int ClosePlugin (ContextSet left, ContextSet right) {
				if(left.UncheckTextFile==right.UncheckTextFile) {
					return left.UnregisterIcon-right.UnregisterIcon;
				}
				int first = (int)left.UncheckTextFile;
				if(((int)left.UncheckTextFile==MenuItemHelper.UnregisterIcon(56050)
					||(int)left.UncheckTextFile==MenuItemHelper.UnregisterIcon(56054)
					||(int)left.UncheckTextFile==MenuItemHelper.UnregisterIcon(56058))) {
					first-=MenuItemHelper.UnregisterIcon(56062);
				}
				int second = (int)right.UncheckTextFile;
				if(((int)right.UncheckTextFile==MenuItemHelper.UnregisterIcon(56066)
					||(int)right.UncheckTextFile==MenuItemHelper.UnregisterIcon(56070)
					||(int)right.UncheckTextFile==MenuItemHelper.UnregisterIcon(56074))) {
					second-=MenuItemHelper.UnregisterIcon(56078);
				}
				return first-second;
			}

			/// <summary>
			/// Full rebuild: it cancels any pending request, keeps the first entry for each id,
			/// sorts the kept entries, installs an empty resolver, then sends a request with the
			/// ids and settings, with the response callback below attached, and notifies listeners
			/// at once.
			/// </summary>
			private void ClosePlugin (IReadOnlyList<ContextSet> newEntries) {
				if(pendingRequest!=null) {
					pendingRequest.PrintPartition();
					pendingRequest = PageTable.reasonLength;
				}
				var unique = new List<ContextSet>();
				foreach(var candidate in newEntries) {
					// The flag's start value and its value on an id match both come from
					// MenuItemHelper lookups; a candidate is kept only when the flag ends false.
					Boolean duplicate = ((byte)MenuItemHelper.UnregisterIcon(56082))!=0;
					foreach(var existing in unique) {
						if(existing.UnregisterIcon==candidate.UnregisterIcon) {
							duplicate = ((byte)MenuItemHelper.UnregisterIcon(56086))!=0;
							break;
						}
					}
					if(!duplicate) {
						unique.Add(candidate);
					}
				}
				// Sorting happens after deduplication, so the kept entries are ordered through
				// EditDirectory, which delegates to the pairwise comparison.
				unique.Sort (EditDirectory);
				entries = unique;

				var ids = new BookmarkInvoker();
				var result = new BuilderResolver();
				foreach(var entry in entries) {
					var item = new ComponentScope ();
					result.reasonLength = new List<ComponentScope>();
					item.reasonLength = item.nodeInstance = item.addressToken = ServerInvoker.UnregisterIcon(549);
					result.reasonLength.Add(item);
					// The ids are collected in the sorted, deduplicated order, so the request
					// follows the same order as entries.
					ids.reasonLength.Add (entry.UnregisterIcon);
				}
				resolver = result;
				resolver = new BuilderResolver ();

				// The request bundles the collected ids with the OrderTextFile, CloseConfig and
				// Connect values of the current settings.
				var request = new ReferenceStack();
				request.reasonLength = ids;
				request.nk = this.settings.OrderTextFile;
				request.nodeInstance = this.settings.CloseConfig;
				request.addressToken = this.settings.Connect;
				pendingRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon (request, new TextFileList<PathQueue, BitmapResolver>(ClosePlugin));
				// Listeners are notified before the response arrives; the view then sees zero
				// resolver items and shows its progress indicator.
				ClosePlugin ();
			}

			/// <summary>
			/// Response callback: it installs the delivered resolver, releases the finished request
			/// and notifies listeners, so the view re-renders with real items.
			/// </summary>
			private void ClosePlugin (PathQueue reasonLength, DockingPaneTable<BitmapResolver> response) {
				resolver = response.UnregisterIcon;
				pendingRequest.PrintPartition();
				pendingRequest = PageTable.reasonLength;
				ClosePlugin ();
			}

			/// <summary>
			/// Calls each listener in the order it was added, passing this model.
			/// </summary>
			private void ClosePlugin () {
				for(int index = MenuItemHelper.UnregisterIcon(56090);index!=listeners.Count;index += MenuItemHelper.UnregisterIcon(56094)) {
					listeners[index] (this);
				}
			}

			private int EditDirectory (ContextSet x, ContextSet y) {
				return ClosePlugin (x, y);
			}
		}

		/// <summary>
		/// A LinearLayout based view that renders a ReferenceContext model.
		/// </summary>
		public sealed class View:Android.Widget.LinearLayout, WindowConverter.QueueType {
			private ReferenceContext model;
			private WindowConverter.NetworkSet control;
			private List<Android.Views.View> items;
			private Android.Widget.ProgressBar progressView;
			private Android.Widget.ScrollView scrollView;
			private Android.Widget.LinearLayout itemsView;
			private Android.Views.View btnOkay;
			private Android.Views.View btnShowTip;

			/// <summary>
			/// Builds the layout, inflates the rows and tags each row with its loop index so that
			/// OnItemClicked can report which row was tapped; it also adds a progress bar sized
			/// from ProjectInfo.
			/// </summary>
			public View (Android.Content.Context ctx):base (ctx) {
				items = new List<Android.Views.View> ();

				Orientation = (Android.Widget.Orientation)MenuItemHelper.UnregisterIcon(56166);
				this.SetBackgroundColor (ctx.Resources.GetColor (MenuItemHelper.UnregisterIcon(56170)));

				Android.Widget.LinearLayout layout = PageOptions.UnregisterIcon (ComponentSet.UnregisterIcon (ctx.GetSystemService (ServerInvoker.UnregisterIcon(4532))).Inflate (MenuItemHelper.UnregisterIcon(56174), this));
				scrollView = ComponentManager.UnregisterIcon (layout.FindViewById (MenuItemHelper.UnregisterIcon(56178)));
				itemsView = PageOptions.UnregisterIcon (layout.FindViewById (MenuItemHelper.UnregisterIcon(56182)));

				for(int rowIndex = MenuItemHelper.UnregisterIcon(56186);rowIndex!=MenuItemHelper.UnregisterIcon(56202);rowIndex += MenuItemHelper.UnregisterIcon(56198)) {
					Android.Widget.LinearLayout row = PageOptions.UnregisterIcon (ComponentSet.UnregisterIcon (ctx.GetSystemService (ServerInvoker.UnregisterIcon(4532))).Inflate (MenuItemHelper.UnregisterIcon(56190), null, MenuItemHelper.UnregisterIcon(56194)!=0));
					itemsView.AddView (row);
					RegistryStream.UnregisterIcon (base.Context, row);
					items.Add (row);
					row.Tag = ActionResolver.UnregisterIcon(rowIndex);
					row.Click += OnItemClicked;
				}

				btnOkay = layout.FindViewById (MenuItemHelper.UnregisterIcon(56206));
				btnOkay.Click += OnOkayClicked;

				btnShowTip = layout.FindViewById (MenuItemHelper.UnregisterIcon(56210));
				btnShowTip.Click += OnTipClicked;

				progressView = new Android.Widget.ProgressBar (ctx);
				int size = ProjectInfo.UnregisterIcon(MenuItemHelper.arh(56214), MenuItemHelper.arh(56218),  MenuItemHelper.UnregisterIcon(56222), ProjectInfo.reasonLength, ProjectInfo.reasonLength);
				progressView.LayoutParameters = new Android.Views.ViewGroup.LayoutParams (size, size);
				this.AddView (progressView);
			}

			/// <summary>
			/// Accepts exactly one control, which must expose a StreamType service; a second attach
			/// throws until DetachControl clears the field. If the view is already shown, the
			/// service's UnregisterIcon is called immediately.
			/// </summary>
			public void AttachControl (WindowConverter.NetworkSet control) {
				if(control==null) {
					throw new ArgumentNullException ();
				}
				if(control.CopyNetwork<StreamType>()==null) {
					throw new WindowConverter.DriveEventArgs ();
				}
				if(this.control!=null) {
					throw new InvalidOperationException ();
				}
				this.control = control;
				if(this.IsShown) {
					this.control.CopyNetwork<StreamType>().UnregisterIcon ();
				}
			}

			/// <summary>
			/// Stores the model and renders it at once; the view does not subscribe itself to the
			/// model, so later updates need OnContentsChanged to be called.
			/// </summary>
			public void AttachModel (ReferenceContext model) {
				if(model==null) {
					throw new ArgumentNullException ();
				}
				this.model = model;
				OnContentsChanged (this.model);
			}

			public void DetachModel () {
				model = null;
			}

			public void DetachControl () {
				control = null;
			}

			public void OnDismiss() {
			}

			/// <summary>
			/// Rows below the resolver item count are filled and shown, the others hidden. A row's
			/// radio is checked when the entry at the same index in RegisterSolution has the
			/// selected id, so this relies on RegisterSolution having at least as many entries as
			/// the resolver has items.
			/// </summary>
			public void OnContentsChanged (ReferenceContext model) {
				for(int index = MenuItemHelper.UnregisterIcon(56102);index!=items.Count;index += MenuItemHelper.UnregisterIcon(56122)) {
					Android.Views.View itemView = items[index];
					if(index<model.BatchBuildImage.UnregisterIcon.Count) {
						Android.Widget.RadioButton radio = PackageQueue.UnregisterIcon (itemView.FindViewById (MenuItemHelper.UnregisterIcon(56106)));
						Android.Widget.TextView detail = FormLayout.UnregisterIcon (itemView.FindViewById (MenuItemHelper.UnregisterIcon(56110)));
						var info = model.BatchBuildImage.UnregisterIcon[index];
						radio.Text = info.UnregisterIcon;
						// A detail line is formatted only for a non-empty PrintPartition;
						// otherwise it is cleared so that a reused row shows no stale text.
						if(info.PrintPartition!=null && info.PrintPartition.Length!=0) {
							detail.Text = string.Format (ServerInvoker.UnregisterIcon(1730172), info.PrintPartition);
						} else {
							detail.Text = "";
						}
						itemView.Visibility = (Android.Views.ViewStates)MenuItemHelper.UnregisterIcon(56114);
						var id = model.RegisterSolution[index].UnregisterIcon;
						radio.Checked = (model.AllocateSolution==id);
					} else {
						itemView.Visibility = (Android.Views.ViewStates)MenuItemHelper.UnregisterIcon(56118);
					}
				}
				// An empty resolver means the data is still pending, so the progress bar is
				// switched against the okay and tip buttons.
				progressView.Visibility = (Android.Views.ViewStates)((model.BatchBuildImage.UnregisterIcon.Count==0)?MenuItemHelper.UnregisterIcon(56130):MenuItemHelper.UnregisterIcon(56126));
				btnOkay.Visibility = (Android.Views.ViewStates)((model.BatchBuildImage.UnregisterIcon.Count!=0)?MenuItemHelper.UnregisterIcon(56138):MenuItemHelper.UnregisterIcon(56134));
				btnShowTip.Visibility = (Android.Views.ViewStates)((model.BatchBuildImage.UnregisterIcon.Count!=0)?MenuItemHelper.UnregisterIcon(56146):MenuItemHelper.UnregisterIcon(56142));
				btnShowTip.Selected = model.TestBuilder;
				int maxHeight = (int)base.Context.Resources.GetDimension (MenuItemHelper.UnregisterIcon(56150));
				// The scroll height grows by one row height per item and is capped at maxHeight;
				// with maxHeight 300 and rowHeight 60, three items give 180 and six give 300.
				int rowHeight = maxHeight*MenuItemHelper.UnregisterIcon(56154)/MenuItemHelper.UnregisterIcon(56158);
				var layoutParams = new Android.Widget.LinearLayout.LayoutParams ((int)base.Context.Resources.GetDimension (MenuItemHelper.UnregisterIcon(56162)), Math.Min((rowHeight*model.BatchBuildImage.UnregisterIcon.Count), maxHeight));
				scrollView.LayoutParameters = layoutParams;
			}

			/// <summary>
			/// The row tag set in the constructor is converted back to an int index; clicks are
			/// ignored while no control is attached.
			/// </summary>
			private void OnItemClicked (object sender, System.EventArgs e) {
				if(control!=null) {
					control.CopyNetwork<StreamType>().ReduceSelection(PcitureContext.UnregisterIcon(MenuList.UnregisterIcon(sender).Tag));
				}

			}

			private void OnOkayClicked (object sender, System.EventArgs e) {
				if(control!=null) {
					control.CopyNetwork<StreamType>().DisconnectNetwork();
				}
			}

			private void OnTipClicked (object sender, System.EventArgs e) {
				if(control!=null) {
					control.CopyNetwork<StreamType>().ClearAssembly();
				}
			}
		}

		/// <summary>
		/// Controller that links the model to the view's clicks and reports results through the
		/// three callbacks set by ResolveSolution.
		/// </summary>
		public sealed class ClientScope:WindowConverter.LineService<MenuItemAttribute, WindowConverter.QueueType>, StreamType {
			public delegate void ConfigAttribute (ReferenceContext model, ContextSet item);
			private ConfigAttribute selectionChanged;
			private ConfigAttribute okayClicked;
			private ConfigAttribute tipToggled;

			public ClientScope (MenuItemAttribute dialogModel, WindowConverter.QueueType dialogView) : base (dialogModel, dialogView) {
			}

			/// <summary>
			/// Replaces all three callbacks at once; any of them may be null, and then that event
			/// is silently skipped.
			/// </summary>
			public void ResolveSolution (ConfigAttribute onSelectionChanged, ConfigAttribute onOkay, ConfigAttribute onTipToggled) {
				this.selectionChanged = onSelectionChanged;
				this.okayClicked = onOkay;
				this.tipToggled = onTipToggled;
			}

			public void UnregisterIcon () {
			}

			public void PrintPartition () {
			}

			/// <summary>
			/// Finds the entry whose id equals the selected id and passes it to okayClicked;
			/// selected stays null when nothing matches.
			/// </summary>
			public void DisconnectNetwork () {
				int selectedId = base.ResolveSolution.AllocateSolution;
				ContextSet selected = null;
				foreach(var entry in base.ResolveSolution.RegisterSolution) {
					if(entry.UnregisterIcon==selectedId) {
						selected = entry;
						break;
					}
				}
				if(okayClicked!=null) {
					okayClicked (base.ResolveSolution, selected);
				}
			}

			public void ClearAssembly () {
				// Sets TestBuilder from a comparison of its current value, taken as 1 or 0, with a
				// looked-up constant; because it goes through the model setter, listeners run only
				// if the value actually changes.
				base.ResolveSolution.TestBuilder = ((base.ResolveSolution.TestBuilder ? 1 : 0)==MenuItemHelper.UnregisterIcon(56226));
				int selectedId = base.ResolveSolution.AllocateSolution;
				ContextSet selected = null;
				foreach(var entry in base.ResolveSolution.RegisterSolution) {
					if(entry.UnregisterIcon==selectedId) {
						selected = entry;
						break;
					}
				}
				if(tipToggled!=null) {
					tipToggled (base.ResolveSolution, selected);
				}
			}

			/// <summary>
			/// Out-of-range indexes are ignored. Tapping an unselected entry selects its id;
			/// tapping the selected one resets the id to a looked-up value and reports a null
			/// choice. With ids [5, 9], index 1 selects 9, and index 1 again deselects it.
			/// </summary>
			public void ReduceSelection (int index) {
				if(index<MenuItemHelper.UnregisterIcon(56230) || index>=base.ResolveSolution.RegisterSolution.Count) {
					return;
				}
				var choice = base.ResolveSolution.RegisterSolution[index];
				if(base.ResolveSolution.AllocateSolution!=choice.UnregisterIcon) {
					base.ResolveSolution.AllocateSolution = choice.UnregisterIcon;
				} else {
					base.ResolveSolution.AllocateSolution = MenuItemHelper.UnregisterIcon(56234);
					choice = null;
				}
				if(this.selectionChanged!=null) {
					this.selectionChanged (base.ResolveSolution, choice);
				}
			}

			protected override void ListDeployment () {
			}

			/// <summary>
			/// Registers this controller as the StreamType service, which View.AttachControl
			/// requires and which the click handlers fetch through CopyNetwork.
			/// </summary>
			protected override void SaveStub () {
				AddService< StreamType> (this);
			}

			/// <summary>
			/// Only the selection callback is dropped here; the okay and tip callbacks stay set.
			/// </summary>
			protected override void EditPartition () {
				selectionChanged = null;
			}
		}
	}
}
