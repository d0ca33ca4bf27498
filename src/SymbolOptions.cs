/*
 * Builds and drives one projection tab on Android. View lays out a caption row, a session view
 * that takes the spare height and a toolbar, and creates dialogs for three filters, a symmetry
 * chooser, an overflow menu and a point selector. Every button asks the attached control for its
 * Config service and calls one method on it. FileLayout implements Config, turning each command
 * into calls on PathFactory, the model, and wiring presenters between model parts and view parts.
 * PathFactory holds the map, the collection, the file store, three filter sites and two atlases,
 * and calls its registered listeners through BuildView when state changes. AddinTable steps index
 * tuples over a copied list, and the interfaces and ModelMode are the contracts the classes share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Android.Content;
using Android.Views;
using Android.Widget;

using static Android.Views.View;

namespace jaldezo
{
	public partial class SymbolOptions
	{
		public sealed partial class View : FrameLayout, ClientService, ViewSerializer, Android.Content.IDialogInterfaceOnKeyListener, Android.Content.IDialogInterfaceOnDismissListener
		{
			/// <summary>
			/// Builds the whole tab at once. A vertical LinearLayout that fills the frame holds, in
			/// this order, the inflated caption row, the session view with weight 1 so it takes
			/// whatever height is left, and the inflated toolbar. Each filter, the symmetry
			/// chooser, the overflow menu and the point selector gets its own Dialog; they are
			/// created here but shown only on demand. Model and control arrive later through
			/// AttachModel and AttachControl, which is why the handlers below check them for null.
			/// </summary>
			public View(Context ctx, PackageScope typefaces, MethodStream topCaption) : base(ctx)
			{
				// topCaption is the action-bar host; OnContentsChanged, ShowTopHint,
				// DisableTopHint and OnTabHide all go through it.
				this.topCaption = topCaption;

				// Used as the action-bar title in Session mode; mapCaption, read at the end of the
				// constructor, replaces it in Map mode.
				topCaptionTitleText = ctx.Resources.GetString(Resource.String.project_title);

				LinearLayout centralArea = new LinearLayout(ctx);
				centralArea.Orientation = Orientation.Vertical;
				centralArea.LayoutParameters = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.MatchParent, FrameLayout.LayoutParams.MatchParent);
				AddView(centralArea);
				
				// Inflated with attachToRoot false so that centralArea's layout parameters apply,
				// and then added explicitly on the next line. A tap on the caption reaches
				// Config.BuildMenu, which flips the model's FindRegistry flag.
				recipeCaptionView =
					(LinearLayout)((LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService)).Inflate(
						Resource.Layout.projection_align, centralArea, false);
				centralArea.AddView(recipeCaptionView);
				recipeCaptionView.Click += captionView_Click;
				TextView tvTitle = (TextView)recipeCaptionView.FindViewById(Resource.Id.projected_text);
				// The title's line limit depends on two ProcessResolver values: one looked-up
				// count when HideResource is at most OrderOptions, and a different one otherwise.
				tvTitle.SetMaxLines(ProcessResolver.HideResource <= ProcessResolver.OrderOptions ? MenuItemHelper.UnregisterIcon(48448) : MenuItemHelper.UnregisterIcon(48452));
				TextView tvCr = (TextView)recipeCaptionView.FindViewById(Resource.Id.projected_cr);

				sessionView = new PathOptions.View(ctx, typefaces);
				sessionView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, 1f);
				centralArea.AddView(sessionView);
				// The session view limits sheet titles by the caption's cr TextView, passing its
				// pixel text size truncated to int.
				sessionView.SheetTitleTextLimit = (int)tvCr.TextSize;

				// The toolbar is added after sessionView, so it sits below the weighted session
				// area and keeps its own height.
				toolBar =
					(LinearLayout)((LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService)).Inflate(
						Resource.Layout.projection_toolbar, centralArea, false);
				centralArea.AddView(toolBar);
				
				systemFilterView = new OptionsContext.AssemblyInfo(ctx, MenuItemHelper.UnregisterIcon(48480), typefaces);
				systemFilterView.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
				systemFilterDialog = new Android.App.Dialog(ctx, Resource.Style.SolbenorControlsActivityTheme);
				systemFilterDialog.SetContentView(systemFilterView);
				systemFilterDialog.Window.SetLayout(MenuItemHelper.UnregisterIcon(48496), MenuItemHelper.UnregisterIcon(48500));
				
				// The meridian and area views each take three looked-up constructor values. Their
				// dialogs keep the theme's default window size.
				meridianFilterView = new OptionsContext.View(ctx, MenuItemHelper.UnregisterIcon(48504), MenuItemHelper.UnregisterIcon(48508), MenuItemHelper.UnregisterIcon(48512), typefaces);
				meridianFilterView.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
				meridianFilterDialog = new Android.App.Dialog(ctx, Resource.Style.SolbenorControlsActivityTheme);
				meridianFilterDialog.SetContentView(meridianFilterView);

				areaFilterView = new OptionsContext.View(ctx, MenuItemHelper.UnregisterIcon(48528), MenuItemHelper.UnregisterIcon(48532), MenuItemHelper.UnregisterIcon(48536), typefaces);
				areaFilterView.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
				areaFilterDialog = new Android.App.Dialog(ctx, Resource.Style.SolbenorControlsActivityTheme);
				areaFilterDialog.SetContentView(areaFilterView);

				btnMap = (ImageView)toolBar.FindViewById(Resource.Id.proj_btn_map);
				btnMap.Click += btnMap_Click;
				btnSession = (ImageView)toolBar.FindViewById(Resource.Id.proj_btn_details);
				// The details button is wired to btnSystem_Click, which asks the control to enter
				// Session mode.
				btnSession.Click += btnSystem_Click;
				btnLayer = (ImageView)toolBar.FindViewById(Resource.Id.proj_btn_layer);
				btnLayer.Click += btnLayer_Click;
				// Each filter button takes two gestures: a tap toggles that filter on the model,
				// and a long press opens the filter's dialog.
				btnSystemFilter = (ImageView)toolBar.FindViewById(Resource.Id.proj_btn_system);
				btnSystemFilter.Click += btnSystemFilter_Click;
				btnSystemFilter.LongClick += btnSystemFilter_LongClick;
				btnMeridianFilter = (ImageView)toolBar.FindViewById(Resource.Id.proj_btn_meridian);
				btnMeridianFilter.Click += btnMeridianFilter_Click;
				btnMeridianFilter.LongClick += btnMeridianFilter_LongClick;
				btnAreas = (ImageView)toolBar.FindViewById(Resource.Id.proj_btn_area);
				btnAreas.Click += btnArea_Click;
				btnAreas.LongClick += btnArea_LongClick;
				btnHistoryBack = (ImageView)toolBar.FindViewById(Resource.Id.proj_undo);
				btnHistoryBack.Click += btnHistoryBack_Click;
				btnHistoryFwd = (ImageView)toolBar.FindViewById(Resource.Id.proj_redo);
				btnHistoryFwd.Click += btnHistoryFwd_Click;

				btnAreas = (ImageView)toolBar.FindViewById(Resource.Id.proj_area);
				btnPromo = (ImageView)toolBar.FindViewById(Resource.Id.proj_promo);
				btnPromo.Click += btnPromo_Click;

				// The symmetry chooser uses the popup theme. Its FunctionList reports the chosen
				// symmetry through OnRecipePointSymmetryClick, which also closes the dialog.
				symmetryDialog = new Android.App.Dialog(ctx, Resource.Style.SolbenorPositionPopupTheme);
				symmetryView = new FunctionList(ctx, typefaces, new FunctionList.StoreEditor(OnRecipePointSymmetryClick));
				symmetryDialog.SetContentView(symmetryView);

				menuDialog = new Android.App.Dialog(ctx, Resource.Style.SolbenorControlsActivityTheme);
				// Inflated with no parent, so the menu view gets its layout only when it becomes
				// the dialog's content.
				LinearLayout menuView =
					(LinearLayout)((LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService)).Inflate(
						Resource.Layout.projection_menu, null);
				menuDialog.SetContentView(menuView);
				// The view itself listens for keys on the menu dialog, so Menu and Back are
				// handled by OnKey together with the closeMenuDialog flag.
				menuDialog.SetOnKeyListener(this);
				btnRestoreRecipeMenu = (TextView)menuView.FindViewById(Resource.Id.proj_mnu_restore);
				btnRestoreRecipeMenu.Click += btnRestoreRecipe_Click;
				btnSortMenu = (TextView)menuView.FindViewById(Resource.Id.proj_mnu_sort);
				btnSortMenu.Click += btnSort_Click;
				btnClearAtlasMenu = (TextView)menuView.FindViewById(Resource.Id.proj_mnu_gc);
				btnClearAtlasMenu.Click += btnClearAtlas_Click;
				btnChangeAtlasSymmetryMenu = (TextView)menuView.FindViewById(Resource.Id.proj_mnu_change_sum);
				btnChangeAtlasSymmetryMenu.Click += btnChangeAtlasSymmetry_Click;
				btnFingerUpMenu = (TextView)menuView.FindViewById(Resource.Id.proj_mnu_vf);
				btnFingerUpMenu.Click += btnFingerUp_Click;
				btnShareComboMenu = (TextView)menuView.FindViewById(Resource.Id.proj_mnu_share_sum);
				btnShareComboMenu.Click += btnShareCombination_Click;
				// Settings and shopping are kept as plain Views; the other menu entries are typed
				// as TextView.
				btnSettingsMenu = menuView.FindViewById(Resource.Id.proj_mnu_more);
				btnSettingsMenu.Click += btnSettings_Click;
				btnShoppingMenu = menuView.FindViewById(Resource.Id.proj_mnu_share);
				btnShoppingMenu.Click += btnShopping_Click;
				// The enabled state of both debug entries comes from two looked-up values compared
				// with zero.
				menuView.FindViewById(Resource.Id.proj_mnu_debug_2).Enabled = MenuItemHelper.UnregisterIcon(48664) != 0;
				menuView.FindViewById(Resource.Id.proj_mnu_debug).Enabled = MenuItemHelper.UnregisterIcon(48672) != 0;
				btnPointNamesMenu = (TextView)menuView.FindViewById(Resource.Id.proj_mnu_crdname_Toggle);
				btnPointNamesMenu.Click += btnPointNames_Click;

				Android.Views.WindowManagerLayoutParams menuDialogLayoutParams = menuDialog.Window.Attributes;
				// Starting placement is the bottom end corner. OnActionMenuButtonClicked sets
				// gravity again every time the menu opens.
				menuDialogLayoutParams.Gravity = GravityFlags.Bottom | GravityFlags.End;
				menuDialog.Window.Attributes = menuDialogLayoutParams;

				// The point selector's width comes from a dimension resource and its height wraps
				// its content. ShowPointSelectDialog later replaces the centre gravity set here.
				pointSelectDialog = new Android.App.Dialog(ctx, Resource.Style.SolbenorControlsActivityTheme);
				pointSelectDialog.Window.SetLayout((int)ctx.Resources.GetDimension(Resource.Dimension.proj_point_select_width), ViewGroup.LayoutParams.WrapContent);
				pointSelectDialog.Window.SetGravity(GravityFlags.Center);
				pointSelectView = new WindowDictionary.View(ctx);
				pointSelectDialog.SetContentView(pointSelectView);
				// A tap outside closes the selector. The dismiss listener registered next then
				// informs the model's multi-sheet view through OnDismiss.
				pointSelectDialog.SetCanceledOnTouchOutside(true);
				pointSelectDialog.SetOnDismissListener(this);

				mapCaption = ctx.Resources.GetString(Resource.String.map_title);
			}

			/// <summary>
			/// Accepts one control per attachment. A null control throws ArgumentNullException, a
			/// control that yields no Config service throws DriveEventArgs, and attaching while one
			/// is already held throws InvalidOperationException. The handlers fetch Config from the
			/// control on every call and never cache it.
			/// </summary>
			public void AttachControl(WindowConverter.NetworkSet control)
			{
				if (control == null) throw new ArgumentNullException();
				if (control.CopyNetwork<Config>() == null) throw new WindowConverter.DriveEventArgs();
				// All three checks run before the field is assigned, so a failed attach leaves the
				// view as it was.
				if (this.control != null) throw new InvalidOperationException();

				this.control = control;
			}

			/// <summary>
			/// Clears the control from the point-select and session views first, then drops this
			/// view's own reference. After that every toolbar and menu handler still runs its local
			/// work but forwards nothing.
			/// </summary>
			public void DetachControl()
			{
				pointSelectView.DetachControl();
				sessionView.DetachControl();
				control = null;
			}

			/// <summary>
			/// Rejects null. Binds the session view to the model's BuildProject and refreshes
			/// caption and toolbar straight away, so the view is current before the first change
			/// notification arrives.
			/// </summary>
			public void AttachModel(Plugin model)
			{
				if (model == null) throw new ArgumentNullException();

				this.model = model;
				sessionView.AttachModel(this.model.BuildProject);
				OnContentsChanged(this.model);
			}

			/// <summary>
			/// Only the session view is told to detach. Afterwards the methods that check model for
			/// null (OnDismiss, btnSystemFilter_Click, OnTabShow) skip their work, while
			/// ShowSystemFilter, ShowMeridianFilter and ShowAreaFilter read model without a check
			/// and so need a model attached.
			/// </summary>
			public void DetachModel()
			{
				sessionView.DetachModel();

				model = null;
			}

			/// <summary>
			/// Brings the caption and toolbar in line with the model: the combination name, the map
			/// and session buttons, the three filter buttons and the history buttons. While this
			/// tab owns the action bar, its title follows the mode.
			/// </summary>
			public void OnContentsChanged(Plugin model)
			{
				((TextView)recipeCaptionView.FindViewById(Resource.Id.projected_text)).Text = model.PublishDrive;
				// The Map and Session buttons compare the same mode against different values, so
				// at most one of them shows as selected.
				btnMap.Selected = model.NavigateQueue == ModelMode.Map;
				btnSession.Selected = model.NavigateQueue == ModelMode.Session;
				// Each filter button shows the BatchBuildDrive flag of its filter site:
				// GenerateIcon for system, LoadActivity for meridian and ReduceForm for area.
				btnSystemFilter.Selected = model.GenerateIcon.BatchBuildDrive;
				btnMeridianFilter.Selected = model.LoadActivity.BatchBuildDrive;
				btnAreas.Selected = model.ReduceForm.BatchBuildDrive;
				// Undo and redo are enabled from two flags on the model's collection
				// (BuildStream).
				btnHistoryBack.Enabled = model.BuildStream.DetachPartition;
				btnHistoryFwd.Enabled = model.BuildStream.HideConfig;
				// While another tab owns the action bar, the caption is left alone. OnTabShow
				// calls this method again once ownership comes back.
				if (actionBarOwner)
				{
					topCaption.UnregisterIcon(model.NavigateQueue == ModelMode.Map ? mapCaption : topCaptionTitleText);
					// Passes true as the first argument here, where OnTabHide passes false; the
					// second argument follows the map's ReplaceServer flag.
					topCaption.OrderTextFile(true, model.BuildProject.ReplaceServer);
				}
			}

			/// <summary>
			/// Two sets of accessors return the same child views. The interface-typed ones fulfil
			/// ClientService for the presenter; the Impl ones give the concrete types.
			/// </summary>
			public PathOptions.DeviceInfo SessionView { get { return sessionView; } }

			public WindowConverter.QueueType SystemFilterView { get { return systemFilterView; } }

			public WindowConverter.QueueType MeridianFilterView { get { return meridianFilterView; } }

			public WindowConverter.QueueType AreaFilterView { get { return areaFilterView; } }

			public WindowConverter.QueueType PointSelectView { get { return pointSelectView; } }

			public PathOptions.View SessionViewImpl { get { return sessionView; } }

			public OptionsContext.AssemblyInfo SystemFilterViewImpl { get { return systemFilterView; } }

			public OptionsContext.View MeridianFilterViewImpl { get { return meridianFilterView; } }

			public OptionsContext.View AreaFilterViewImpl { get { return areaFilterView; } }

			public WindowDictionary.View PointSelectViewImpl { get { return pointSelectView; } }

			/// <summary>
			/// identityId is not used here. The chooser only needs the current symmetry and the prn
			/// flag, and the choice comes back through OnRecipePointSymmetryClick. FileLayout keeps
			/// the pending point id itself in symmetryRequired.
			/// </summary>
			public void AskRecipePointSymmetry(int identityId, MelveRix.Symmetry currentSymmetry, bool prn)
			{
				symmetryView.UnregisterIcon(currentSymmetry, prn);
				symmetryDialog.Show();
			}

			/// <summary>
			/// The dialog opens only while the system filter site's ProcessDeployment equals
			/// PcitureSite.reasonLength; otherwise the long press changes nothing on screen. Before
			/// showing, the layers-filter hint is retired. A model must be attached.
			/// </summary>
			public void ShowSystemFilter()
			{
				if (model.GenerateIcon.ProcessDeployment == OptionsContext.PcitureSite.reasonLength)
				{
					DisableTopHint(ActionTree.ProcessHelper.LayersFilter);
					systemFilterDialog.Show();
				}
			}

			public void HideSystemFilterDialog()
			{
				systemFilterDialog.Dismiss();
			}

			/// <summary>
			/// Uses the same gate as ShowSystemFilter, checked against LoadActivity, and touches no
			/// hint.
			/// </summary>
			public void ShowMeridianFilter()
			{
				if (model.LoadActivity.ProcessDeployment == OptionsContext.PcitureSite.reasonLength)
				{
					meridianFilterDialog.Show();
				}
			}

			public void HideMeridianFilterDialog()
			{
				meridianFilterDialog.Dismiss();
			}

			/// <summary>
			/// Uses the same gate, checked against ReduceForm.
			/// </summary>
			public void ShowAreaFilter()
			{
				if (model.ReduceForm.ProcessDeployment == OptionsContext.PcitureSite.reasonLength)
				{
					areaFilterDialog.Show();
				}
			}

			public void HideAreaFilterDialog()
			{
				areaFilterDialog.Dismiss();
			}

			/// <summary>
			/// Anchors the selector by where the touch was. An x below one looked-up threshold
			/// anchors it to the right, otherwise to the left; a y below another threshold anchors
			/// it to the top, otherwise to the bottom. The two flags are OR-ed into a single
			/// gravity.
			/// </summary>
			public void ShowPointSelectDialog(Point gravity)
			{
				pointSelectDialog.Window.SetGravity((gravity.X < MenuItemHelper.UnregisterIcon(48236) ? GravityFlags.Right : GravityFlags.Left)
				                                    | (gravity.Y < MenuItemHelper.UnregisterIcon(48248) ? GravityFlags.Top : GravityFlags.Bottom));
				pointSelectDialog.Show();
			}

			public void HidePointSelectDialog()
			{
				pointSelectDialog.Dismiss();
			}

			/// <summary>
			/// Places a hint centred under the session's multi-sheet view. The x passed is (left +
			/// width / 2 - ProcessResolver.HideResource / 2) divided by a looked-up value; the y is
			/// ProcessResolver.OrderOptions minus the view's top minus its height. For example, a
			/// view at left 40 and top 100, width 400 and height 600, with HideResource 1080 and
			/// OrderOptions 1920, gives -300 before the division and a y of 1220.
			/// </summary>
			public void ShowTopHint(ActionTree.ProcessHelper id)
			{
				// GetLocationOnScreen writes x and then y into the array, so it must hold two
				// ints.
				int[] locDst = new int[2];
				Android.Views.View captionHost = sessionView.MultiSheetViewImpl;
				captionHost.GetLocationOnScreen(locDst);
				
				topCaption.CloseConfig(id, GravityFlags.Bottom | GravityFlags.CenterHorizontal, (locDst[0] + captionHost.Width / 2 - ProcessResolver.HideResource / 2) / MenuItemHelper.UnregisterIcon(48280),
					           ProcessResolver.OrderOptions - locDst[1] - captionHost.Height);
			}

			/// <summary>
			/// Passes the hint id to topCaption.UpdateBookmark. ShowSystemFilter, the long-press
			/// handlers and DisableProjectionHint call it.
			/// </summary>
			public void DisableTopHint(ActionTree.ProcessHelper id)
			{
				topCaption.UpdateBookmark(id);
			}

			/// <summary>
			/// The chooser is dismissed before anything is forwarded, so it closes even with no
			/// control attached. FileLayout.DisposeMenu applies the symmetry only if it holds a
			/// pending point id.
			/// </summary>
			public void OnRecipePointSymmetryClick(MelveRix.Symmetry symmetry, bool prn)
			{
				symmetryDialog.Dismiss();
				if (control != null) control.CopyNetwork<Config>().DisposeMenu(symmetry, prn);
			}

			/// <summary>
			/// Places the overflow menu according to what opened it. For a hardware key the menu
			/// goes to the bottom in rotations 0 and 180, to the right in 270 and to the left in
			/// 90. For the on-screen button it goes to the top, pushed down by the proj_margin
			/// dimension. closeMenuDialog is set last: false after a hardware open, so OnKey
			/// consumes the next Menu or Back event without closing; true after an on-screen open.
			/// </summary>
			public void OnActionMenuButtonClicked(bool hardwareButton, Android.Views.SurfaceOrientation rotation)
			{
				Android.Views.WindowManagerLayoutParams layoutParams = menuDialog.Window.Attributes;
				if (hardwareButton)
				{
					if (rotation == Android.Views.SurfaceOrientation.Rotation0 ||
					    rotation == Android.Views.SurfaceOrientation.Rotation180)
					{
						layoutParams.Gravity = GravityFlags.Bottom;
					}
					else if (rotation == Android.Views.SurfaceOrientation.Rotation270)
					{
						layoutParams.Gravity = GravityFlags.Right;
					}
					else
					{
						layoutParams.Gravity = GravityFlags.Left;
					}
				}
				else
				{
					layoutParams.Gravity = GravityFlags.Top;
					// Y is written only on this branch, so a later hardware open keeps whatever Y
					// the window attributes already hold.
					layoutParams.Y = (int)Context.Resources.GetDimension(Resource.Dimension.proj_margin);
				}
				menuDialog.Window.Attributes = layoutParams;
				menuDialog.Show();
				closeMenuDialog = !hardwareButton;
			}

			/// <summary>
			/// Consumes Menu and Back. When closeMenuDialog is false the first such event only sets
			/// it, and any later one dismisses the menu. Other keys return false and get the
			/// dialog's default handling. The listener sees every key event, down and up alike, so
			/// the counting is per event and not per press.
			/// </summary>
			public bool OnKey(Android.Content.IDialogInterface dialog, Keycode keyCode, KeyEvent e)
			{
				if (keyCode == Keycode.Menu || keyCode == Keycode.Back)
				{
					if (closeMenuDialog) dialog.Dismiss();
					closeMenuDialog = true;
					return true;
				}
				return false;
			}

			/// <summary>
			/// Runs on every dismissal of the point selector, whether from a tap outside or from
			/// HidePointSelectDialog. It casts model to PathFactory, so a model that implements
			/// Plugin some other way throws InvalidCastException.
			/// </summary>
			public void OnDismiss(IDialogInterface dlg)
			{
				if (model != null) ((PathFactory)model).MapService.MultiSheetModelImpl.EditDirectory();
			}

			/// <summary>
			/// Gives the same result as OnBackKey.
			/// </summary>
			public bool OnActionBackButtonClicked()
			{
				return OnBackKey();
			}

			/// <summary>
			/// Always reports the event as handled, even with no control attached. It forwards a
			/// looked-up int to Config.ToggleTreeNode, which FileLayout hands to its
			/// symmetry-request callback.
			/// </summary>
			public bool OnActionHelpButtonClicked()
			{
				if (control != null) control.CopyNetwork<Config>().ToggleTreeNode(MenuItemHelper.UnregisterIcon(48340));
				return true;
			}

			/// <summary>
			/// The tab takes the action bar: caption and projection button follow the model from
			/// now until OnTabHide.
			/// </summary>
			public void OnTabShow()
			{
				actionBarOwner = true;
				if (model != null) OnContentsChanged(model);
			}

			/// <summary>
			/// Hides the projection button before giving up ownership; after this,
			/// OnContentsChanged leaves the action bar alone.
			/// </summary>
			public void OnTabHide()
			{
				topCaption.OrderTextFile(false, false);
				actionBarOwner = false;
			}

			/// <summary>
			/// Returns Config.UnregisterComponent's answer. With no control attached it returns
			/// false, so the caller treats the key as unhandled.
			/// </summary>
			public bool OnBackKey()
			{
				if (control != null) return control.CopyNetwork<Config>().UnregisterComponent();
				return false;
			}

			/// <summary>
			/// Retires the UnusedAction_SidePanel hint. FileLayout.ChangeQueue() calls this.
			/// </summary>
			public void DisableProjectionHint()
			{
				DisableTopHint(ActionTree.ProcessHelper.UnusedAction_SidePanel);
			}

			/// <summary>
			/// The projection hint is shown before forwarding, so it appears even with no control
			/// attached.
			/// </summary>
			public void OnProjectionBtnClick()
			{
				ShowTopHint(ActionTree.ProcessHelper.ProjectionButton);
				if (control != null) control.CopyNetwork<Config>().PrintDomain();
			}

			/// <summary>
			/// Every handler below follows one pattern: fetch Config from the control on each event
			/// and call one method, or drop the event when no control is attached. A caption tap
			/// reaches BuildMenu.
			/// </summary>
			private void captionView_Click(object a, EventArgs b)
			{
				if (control != null) control.CopyNetwork<Config>().BuildMenu();
			}

			/// <summary>
			/// Map button: FileLayout.RemoveContext switches to Map only when the mode is Session.
			/// </summary>
			private void btnMap_Click(object a, EventArgs b)
			{
				if (control != null) control.CopyNetwork<Config>().RemoveContext();
			}

			/// <summary>
			/// Session button: RegisterServer switches to Session only from Map, and only when the
			/// map holds at least one context.
			/// </summary>
			private void btnSystem_Click(object a, EventArgs b)
			{
				if (control != null) control.CopyNetwork<Config>().RegisterServer();
			}

			/// <summary>
			/// Layer button: BuildControl calls PathFactory.ClosePlugin(), which steps
			/// RebuildPartition back.
			/// </summary>
			private void btnLayer_Click(object a, EventArgs b)
			{
				if (control != null) control.CopyNetwork<Config>().BuildControl();
			}

			/// <summary>
			/// The system-filter hint appears only when a model is attached and its filter site is
			/// in the dialog-enabled state. CloseProject then toggles the filter whatever the hint
			/// did.
			/// </summary>
			private void btnSystemFilter_Click(object a, EventArgs b)
			{
				if (model != null)
				{
					if (model.GenerateIcon.ProcessDeployment == OptionsContext.PcitureSite.reasonLength)
					{
						ShowTopHint(ActionTree.ProcessHelper.SystemFilter);
					}
				}
				if (control != null) control.CopyNetwork<Config>().CloseProject();
			}
			private void btnSystemFilter_LongClick(object a, LongClickEventArgs b)
			{
				if (control != null) control.CopyNetwork<Config>().FindMethod();
			}
			/// <summary>
			/// Unlike the system filter, the meridian hint is shown without checking the model.
			/// </summary>
			private void btnMeridianFilter_Click(object a, EventArgs b)
			{
				ShowTopHint(ActionTree.ProcessHelper.MeridianFilter);
				if (control != null) control.CopyNetwork<Config>().FindStore();
			}
			/// <summary>
			/// A long press first retires the long-press hint, then opens the meridian dialog
			/// through FreeOutline.
			/// </summary>
			private void btnMeridianFilter_LongClick(object a, LongClickEventArgs b)
			{
				DisableTopHint(ActionTree.ProcessHelper.MeridianFilterLongPress);
				if (control != null) control.CopyNetwork<Config>().FreeOutline();
			}
			private void btnArea_Click(object a, EventArgs b)
			{
				ShowTopHint(ActionTree.ProcessHelper.AreaFilter);
				if (control != null) control.CopyNetwork<Config>().GenerateResource();
			}
			private void btnArea_LongClick(object a, LongClickEventArgs b)
			{
				DisableTopHint(ActionTree.ProcessHelper.AreaFilterLongPress);
				if (control != null) control.CopyNetwork<Config>().SearchAddin();
			}
			/// <summary>
			/// Undo: ResolveClient rebuilds from the collection in Map mode and goes through
			/// SelectSelection otherwise.
			/// </summary>
			private void btnHistoryBack_Click(object a, EventArgs b)
			{
				if (control != null) control.CopyNetwork<Config>().ResolveClient();
			}
			/// <summary>
			/// Redo: QuoteLine acts only in Session mode.
			/// </summary>
			private void btnHistoryFwd_Click(object a, EventArgs b)
			{
				if (control != null) control.CopyNetwork<Config>().QuoteLine();
			}
			/// <summary>
			/// ChangeProcess passes the purchased and promo module lists to the callback given to
			/// FileLayout.ResolveSolution, if one was set.
			/// </summary>
			private void btnPromo_Click(object a, EventArgs b)
			{
				if (control != null) control.CopyNetwork<Config>().ChangeProcess();
			}

			/// <summary>
			/// Each menu handler dismisses the menu before forwarding, so the menu closes even with
			/// no control attached. Restore reaches FormatStub, which sends every symmetry chain to
			/// the file store.
			/// </summary>
			private void btnRestoreRecipe_Click(object a, EventArgs b)
			{
				menuDialog.Dismiss();
				if (control != null) control.CopyNetwork<Config>().ToggleXmlFile();
			}
			private void btnSort_Click(object a, EventArgs b)
			{
				menuDialog.Dismiss();
				// Sort reaches CloneProject: FormatStub on the multi-sheet model, then
				// EnableRegistry.
				if (control != null) control.CopyNetwork<Config>().ReduceTreeNode();
			}

			private void btnClearAtlas_Click(object a, EventArgs b)
			{
				menuDialog.Dismiss();
				// Clear atlas reaches PathFactory.EditDirectory(), which resets the model to a
				// fresh state.
				if (control != null) control.CopyNetwork<Config>().ExtractPlugin();
			}

			private void btnChangeAtlasSymmetry_Click(object a, EventArgs b)
			{
				menuDialog.Dismiss();
				// Change symmetry reaches ShowForm, which sends all chains to the file store and
				// clears the symmetry atlas.
				if (control != null) control.CopyNetwork<Config>().ClearMemory();
			}

			private void btnFingerUp_Click(object a, EventArgs b)
			{
				menuDialog.Dismiss();
				// Finger-up reaches ReplaceServer, which flips the map's UpdateContext and then
				// re-aliases contexts through SortMenu.
				if (control != null) control.CopyNetwork<Config>().ReplaceServer();
			}

			private void btnShareCombination_Click(object a, EventArgs b)
			{
				menuDialog.Dismiss();
				// Share reaches ExtractDomain, which calls its callback only when the symmetry
				// atlas holds more chains than a looked-up threshold.
				if (control != null) control.CopyNetwork<Config>().ExtractDomain();
			}

			private void btnSettings_Click(object a, EventArgs b)
			{
				menuDialog.Dismiss();
				if (control != null) control.CopyNetwork<Config>().AddOutline();
			}

			private void btnShopping_Click(object a, EventArgs b)
			{
				menuDialog.Dismiss();
				if (control != null) control.CopyNetwork<Config>().UncheckTextFile();
			}

			private void btnPointNames_Click(object a, EventArgs b)
			{
				menuDialog.Dismiss();
				// Point names reaches RemoveMemory, which flips the map's UncheckForm flag.
				if (control != null) control.CopyNetwork<Config>().RemoveMemory();
			}

			/// <summary>
			/// Child views created by the constructor; they stay for the whole life of this view.
			/// </summary>
			PathOptions.View sessionView;
			OptionsContext.AssemblyInfo systemFilterView;
			OptionsContext.View meridianFilterView, areaFilterView;
			WindowDictionary.View pointSelectView;

			/// <summary>
			/// Both are null until AttachModel or AttachControl is called, and again after
			/// detaching.
			/// </summary>
			private Plugin model;
			private WindowConverter.NetworkSet control;
			private Android.Views.View btnMap, btnSession, btnLayer, btnSystemFilter, btnMeridianFilter, btnHistoryBack, btnHistoryFwd, btnAreas, btnPromo;
			private Android.Widget.LinearLayout toolBar;
			private Android.App.Dialog systemFilterDialog, meridianFilterDialog, areaFilterDialog;
			private FunctionList symmetryView;
			private Android.App.Dialog symmetryDialog, menuDialog;
			private TextView btnRestoreRecipeMenu, btnSortMenu, btnClearAtlasMenu, btnChangeAtlasSymmetryMenu, btnFingerUpMenu, btnShareComboMenu, btnPointNamesMenu;
			private Android.Views.View btnSettingsMenu, btnShoppingMenu;
			private LinearLayout recipeCaptionView;
			private Android.App.Dialog pointSelectDialog;

			/// <summary>
			/// Action-bar host passed to the constructor; it is never replaced.
			/// </summary>
			private MethodStream topCaption;
			private string topCaptionTitleText, mapCaption;
            /// <summary>
            /// True between OnTabShow and OnTabHide; while it is set, OnContentsChanged also
            /// updates the action-bar title.
            /// </summary>
            private bool actionBarOwner;

            /// <summary>
            /// Starts false. See OnActionMenuButtonClicked and OnKey for how it is set and
            /// consumed.
            /// </summary>
            private bool closeMenuDialog;
        }

		/// <summary>
		/// The tab's model. It owns the map, the collection, the file store, three filter sites, a
		/// point-select site, a register and a dialog resolver, and reports changes to listeners
		/// added through ClosePlugin(XmlFileContext). Sub-sites call back into private ClosePlugin
		/// and EditDirectory overloads, most of which end in BuildView.
		/// </summary>
		public sealed class PathFactory : WindowConverter.DialogSite, Plugin
		{
			/// <summary>
			/// Signature of a change listener. BuildView passes this model to each one.
			/// </summary>
			public delegate void XmlFileContext(Plugin model);

			/// <summary>
			/// Every sub-site shares nodeInstance and gets a callback bound to one of the private
			/// overloads below, so its changes come back here. The three filter sites are built
			/// from lists of alternatives, and what goes into those lists depends on which module
			/// keys the module helpers find for addressToken.
			/// </summary>
			public PathFactory(int reasonLength, ContextInvoker nodeInstance, object addressToken, ConfigConverter timerMap, ComponentStack.DeploymentSite pathSet, MemoryTree.ToolbarContext propStoreCache, float managerCollection, int syncObjectLength) : base(reasonLength, nodeInstance)
			{
				compactName = "";
				actionsAvailable = new System.Collections.Generic.List<XmlFileContext>();
				currentContext = addressToken;

				// storage is a handle obtained from base.ClosePlugin with a looked-up key. Its
				// callback, ClosePlugin(int, DockingPaneTable<ComponentInfo>), sets
				// RebuildPartition from storage's count when it is still zero.
				storage = base.ClosePlugin.HideResource<int, ComponentInfo>().UnregisterIcon(MenuItemHelper.UnregisterIcon(49548), new TextFileList<int, ComponentInfo>(ClosePlugin));
				mapImplementation = new PathOptions.PageService(MenuItemHelper.UnregisterIcon(49552), nodeInstance, addressToken, timerMap, pathSet, propStoreCache, managerCollection, syncObjectLength);
				mapImplementation.ClosePlugin(new PathOptions.PageService.DriveConverter(ClosePlugin));
				collectionImplementation = new ProjectList.StubManager(MenuItemHelper.UnregisterIcon(49556), nodeInstance);
				collectionImplementation.ClosePlugin(new ProjectList.StubManager.BuilderToken(ClosePlugin));
				fileStoreView = new AssemblyInvoker.LineOptions(MenuItemHelper.UnregisterIcon(49560), base.ClosePlugin);
				fileStoreView.ClosePlugin(new AssemblyInvoker.LineOptions.MenuEventArgs(ClosePlugin));

				symmetryEditable = MenuItemHelper.UnregisterIcon(49564) != 0;

				System.Collections.Generic.List<MelveRix.SolbenorFamilyId> alternatives_always = new System.Collections.Generic.List<MelveRix.SolbenorFamilyId>(); alternatives_always.Add(Family(49568));
				System.Collections.Generic.List<MelveRix.SolbenorFamilyId> alternatives_compatible = new System.Collections.Generic.List<MelveRix.SolbenorFamilyId>();
				System.Collections.Generic.List<int> alternatives_then = new System.Collections.Generic.List<int>(); int targetTypeIntl = OptionsContext.PcitureSite.nodeInstance;
				System.Collections.Generic.List<MelveRix.SolbenorFamilyId> alternatives_always_2 = new System.Collections.Generic.List<MelveRix.SolbenorFamilyId>(); alternatives_always_2.Add(Family(49572));
				System.Collections.Generic.List<MelveRix.SolbenorFamilyId> alternatives_compatible_2 = new System.Collections.Generic.List<MelveRix.SolbenorFamilyId>();
				int targetType_2 = OptionsContext.PcitureSite.nodeInstance;
				System.Collections.Generic.List<MelveRix.SolbenorFamilyId> alternatives_always_3 = new System.Collections.Generic.List<MelveRix.SolbenorFamilyId>(); alternatives_always_3.Add(Family(49576));
				System.Collections.Generic.List<MelveRix.SolbenorFamilyId> alternatives_compatible_3 = new System.Collections.Generic.List<MelveRix.SolbenorFamilyId>();
				System.Collections.Generic.List<int> alternatives_then_3 = new System.Collections.Generic.List<int>(); int targetType_3 = OptionsContext.PcitureSite.nodeInstance;
				// workOnIcons is passed to the area filter in the place where the other two sites
				// take a looked-up flag.
				bool workOnIcons = MenuItemHelper.UnregisterIcon(49580) != 0;
				// The then-lists start with fixed looked-up values; the module checks below append
				// more.
				foreach (int key in new[] { 49584, 49588, 49592, 49596, 49600, 49604, 49608, 49612, 49616, 49620 })
				{
					alternatives_then.Add(MenuItemHelper.UnregisterIcon(key));
				}
				foreach (int key in new[] { 49624, 49628, 49632, 49636, 49640, 49644, 49648, 49652, 49656, 49660, 49664, 49668, 49672, 49676 })
				{
					alternatives_then_3.Add(MenuItemHelper.UnregisterIcon(key));
				}
				// Each module check passes when the helper returns the module key itself for
				// addressToken. This outer check gates all the others. When it fails, three more
				// then-values are appended, the three target types stay at nodeInstance, and
				// symmetryEditable and workOnIcons keep their defaults.
				if (BookmarkSite.UnregisterIcon(addressToken, ModuleKey(1685943)).Equals(ModuleKey(1685943)))
				{
					// targetTypeIntl first takes a looked-up value; any matching inner module
					// below raises it to PcitureSite.reasonLength.
					targetTypeIntl = MenuItemHelper.UnregisterIcon(49680);
					alternatives_compatible.Add(Family(49684));
					// The pattern for the system filter's modules: a match adds compatible
					// families and sets the target type, a miss appends one then-value. So each of
					// these modules adds to exactly one of the two lists.
					if (BookmarkList.UnregisterIcon(addressToken, ModuleKey(1685965)).Equals(ModuleKey(1685965)))
					{
						alternatives_compatible.Add(Family(49688));
						alternatives_compatible.Add(Family(49692));
						targetTypeIntl = OptionsContext.PcitureSite.reasonLength;
					}
					else
					{
						alternatives_then.Add(MenuItemHelper.UnregisterIcon(49696));
					}
					if (ViewInvoker.UnregisterIcon(addressToken, ModuleKey(1685974)).Equals(ModuleKey(1685974)))
					{
						alternatives_compatible.Add(Family(49700));
						alternatives_compatible.Add(Family(49704));
						alternatives_compatible.Add(Family(49708));
						targetTypeIntl = OptionsContext.PcitureSite.reasonLength;
					}
					else
					{
						alternatives_then.Add(MenuItemHelper.UnregisterIcon(49712));
					}
					if (StoreStream.UnregisterIcon(addressToken, ModuleKey(1686007)).Equals(ModuleKey(1686007)))
					{
						alternatives_compatible.Add(Family(49716));
						alternatives_compatible.Add(Family(49720));
						targetTypeIntl = OptionsContext.PcitureSite.reasonLength;
					}
					else
					{
						alternatives_then.Add(MenuItemHelper.UnregisterIcon(49724));
					}
					// This module is the only one that affects two filters. A match adds families
					// to both system and area and sets both target types; a miss adds one
					// then-value to the system list and two to the area list.
					if (StubDictionary.UnregisterIcon(addressToken, ModuleKey(1686018)).Equals(ModuleKey(1686018)))
					{
						alternatives_compatible.Add(Family(49728));
						alternatives_compatible.Add(Family(49732));
						targetTypeIntl = OptionsContext.PcitureSite.reasonLength;
						alternatives_compatible_3.Add(Family(49736));
						targetType_3 = OptionsContext.PcitureSite.reasonLength;
					}
					else
					{
						alternatives_then.Add(MenuItemHelper.UnregisterIcon(49740));
						alternatives_then_3.Add(MenuItemHelper.UnregisterIcon(49744));
						alternatives_then_3.Add(MenuItemHelper.UnregisterIcon(49748));
					}
					if (ServerManager.UnregisterIcon(addressToken, ModuleKey(1686029)).Equals(ModuleKey(1686029)))
					{
						alternatives_compatible.Add(Family(49752));
						alternatives_compatible.Add(Family(49756));
						targetTypeIntl = OptionsContext.PcitureSite.reasonLength;
					}
					else
					{
						alternatives_then.Add(MenuItemHelper.UnregisterIcon(49760));
					}
					// The NodeOptions module affects only the meridian filter and
					// symmetryEditable, and a miss changes nothing.
					if (NodeOptions.UnregisterIcon(addressToken, ModuleKey(1685954)).Equals(ModuleKey(1685954)))
					{
						alternatives_compatible_2.Add(Family(49764));
						alternatives_compatible_2.Add(Family(49768));
						targetType_2 = OptionsContext.PcitureSite.reasonLength;
						symmetryEditable = MenuItemHelper.UnregisterIcon(49772) != 0;
					}
					if (ServerTable.UnregisterIcon(addressToken, ModuleKey(1686108)).Equals(ModuleKey(1686108)))
					{
						alternatives_compatible_3.Add(Family(49776));
						alternatives_compatible_3.Add(Family(49780));
						alternatives_compatible_3.Add(Family(49784));
						alternatives_compatible_3.Add(Family(49788));
						targetType_3 = OptionsContext.PcitureSite.reasonLength;
					}
					// The StubType module only changes workOnIcons.
					if (StubType.UnregisterIcon(addressToken, ModuleKey(1686119)).Equals(ModuleKey(1686119)))
					{
						workOnIcons = MenuItemHelper.UnregisterIcon(49792) != 0;
					}
					if (ConditionTree.UnregisterIcon(addressToken, ModuleKey(1686141)).Equals(ModuleKey(1686141)))
					{
						alternatives_compatible.Add(Family(49796));
						targetTypeIntl = OptionsContext.PcitureSite.reasonLength;
					}
					else
					{
						alternatives_then.Add(MenuItemHelper.UnregisterIcon(49800));
					}
				}
				else
				{
					alternatives_then.Add(MenuItemHelper.UnregisterIcon(49804));
					alternatives_then.Add(MenuItemHelper.UnregisterIcon(49808));
					alternatives_then.Add(MenuItemHelper.UnregisterIcon(49812));
				}
				// The three filter sites have the same constructor shape: id, shared nodeInstance,
				// the three lists, the target type, three looked-up flags (workOnIcons in one slot
				// for the area site), and a callback bound to an EditDirectory overload.
				// ClosePlugin on the next line adds a change callback bound to a ClosePlugin
				// overload.
				expertiseImplementation = new OptionsContext.PcitureSite(MenuItemHelper.UnregisterIcon(49816), nodeInstance,
				                                                         alternatives_always, alternatives_compatible, alternatives_then, targetTypeIntl, MenuItemHelper.UnregisterIcon(49820) != 0, MenuItemHelper.UnregisterIcon(49824) != 0, new OptionsContext.PcitureSite.OptionsInvoker(EditDirectory), MenuItemHelper.UnregisterIcon(49828) != 0);
				expertiseImplementation.ClosePlugin(new OptionsContext.PcitureSite.OptionsInvoker(ClosePlugin));
				optimumImplementation = new OptionsContext.PcitureSite(MenuItemHelper.UnregisterIcon(49832), nodeInstance,
				                                                       alternatives_always_2, alternatives_compatible_2, new System.Collections.Generic.List<int>(), targetType_2, MenuItemHelper.UnregisterIcon(49836) != 0, MenuItemHelper.UnregisterIcon(49840) != 0, new OptionsContext.PcitureSite.OptionsInvoker(EditDirectory), MenuItemHelper.UnregisterIcon(49844) != 0);
				optimumImplementation.ClosePlugin(new OptionsContext.PcitureSite.OptionsInvoker(ClosePlugin));
				preferredTypeImplement = new OptionsContext.PcitureSite(MenuItemHelper.UnregisterIcon(49848), nodeInstance,
				                                                        alternatives_always_3, alternatives_compatible_3, alternatives_then_3, targetType_3, MenuItemHelper.UnregisterIcon(49852) != 0, workOnIcons, new OptionsContext.PcitureSite.OptionsInvoker(EditDirectory), MenuItemHelper.UnregisterIcon(49856) != 0);
				preferredTypeImplement.ClosePlugin(new OptionsContext.PcitureSite.OptionsInvoker(ClosePlugin));

				// makeDetclEntry holds the filter atlas that UpdateFilterAtlas builds;
				// updateDecltypeEntry holds the symmetry atlas. Both start as new BitmapDesigner
				// instances.
				makeDetclEntry = new ImageDictionary.BitmapDesigner();
				updateDecltypeEntry = new ImageDictionary.BitmapDesigner();
				registerImplementer = new StreamTree.PackageContext(MenuItemHelper.UnregisterIcon(49860), base.ClosePlugin);
				registerImplementer.ClosePlugin(new StreamTree.PackageContext.BitmapManager(ClosePlugin));
				// True when the BookmarkSite match result, taken as 1 or 0, equals a looked-up
				// int.
				autoPasteMode = (BookmarkSite.UnregisterIcon(addressToken, ModuleKey(1685954)).Equals(ModuleKey(1685954)) ? 1 : 0) == MenuItemHelper.UnregisterIcon(49864);
				resetImplementer = new WindowDictionary.MenuItemAttribute(MenuItemHelper.UnregisterIcon(49868), base.ClosePlugin);
				dialogImplementation = new MenuOptions.TemplateResolver(MenuItemHelper.UnregisterIcon(49872), base.ClosePlugin);
				dialogImplementation.ClosePlugin(new MenuOptions.TemplateResolver.FileTable(ClosePlugin));
			}

			/// <summary>
			/// Adds a listener that BuildView will call. Null throws ArgumentNullException, and
			/// once the base's b_ flag is set it throws InvalidOperationException. Nothing checks
			/// for duplicates, so a listener added twice is called twice.
			/// </summary>
			public void ClosePlugin(XmlFileContext listener)
			{
				if (b_) throw new System.InvalidOperationException();
				if (listener == null) throw new System.ArgumentNullException();

				actionsAvailable.Add(listener);
			}

			/// <summary>
			/// The Plugin accessors and the concrete accessors below return the same underlying
			/// objects.
			/// </summary>
			public PathOptions.MenuTable BuildProject { get { return mapImplementation; } }

			public ProjectList.OptionsOptions BuildStream { get { return collectionImplementation; } }

			public OptionsContext.RegistryTable GenerateIcon { get { return expertiseImplementation; } }

			public OptionsContext.RegistryTable LoadActivity { get { return optimumImplementation; } }

			public OptionsContext.RegistryTable ReduceForm { get { return preferredTypeImplement; } }

			public WindowDictionary.ReferenceContext ResolveSolution { get { return resetImplementer; } }

			public MenuOptions.DomainService ChangeQueue { get { return dialogImplementation; } }

			public PathOptions.PageService MapService { get { return mapImplementation; } }

			public ProjectList.StubManager CollectionService { get { return collectionImplementation; } }

			public OptionsContext.PcitureSite SystemFilter { get { return expertiseImplementation; } }

			public OptionsContext.PcitureSite MeridianFilter { get { return optimumImplementation; } }

			public OptionsContext.PcitureSite AreaFilter { get { return preferredTypeImplement; } }

			public WindowDictionary.MenuItemAttribute PointSelect { get { return resetImplementer; } }

			/// <summary>
			/// Returns the atlas object current at the time of the call. Symmetry edits replace
			/// updateDecltypeEntry with a new value, so a caller holding an older result keeps the
			/// old atlas.
			/// </summary>
			public ImageDictionary.MenuItemFactory SplitPane { get { return updateDecltypeEntry; } }

			public MenuOptions.TemplateResolver DialogService { get { return dialogImplementation; } }

			/// <summary>
			/// Steps the map's RebuildPartition back by a looked-up amount. When it already equals
			/// a looked-up value, it wraps to storage's count minus another looked-up value. Does
			/// nothing until storage has data, and notifies no listener.
			/// </summary>
			public void ClosePlugin()
			{
				if (storage.UnregisterIcon == null) return;
				if (mapImplementation.RebuildPartition == MenuItemHelper.UnregisterIcon(48896))
				{
					mapImplementation.RebuildPartition = storage.UnregisterIcon.PrintPartition.Count - MenuItemHelper.UnregisterIcon(48900);
					return;
				}
				mapImplementation.RebuildPartition = mapImplementation.RebuildPartition - MenuItemHelper.UnregisterIcon(48904);
			}

			/// <summary>
			/// Switching the mode throws InvalidOperationException when b_ is set, and setting the
			/// current value returns with no side effects. Otherwise the three filter sites get
			/// BatchBuildProject first, then the new mode is prepared; only after that are
			/// analyticalMode stored and listeners notified.
			/// </summary>
			public ModelMode NavigateQueue
			{
				get { return analyticalMode; }
				set
				{
					if (b_) throw new System.InvalidOperationException();
					if (analyticalMode == value) return;

					expertiseImplementation.BatchBuildProject();
					optimumImplementation.BatchBuildProject();
					preferredTypeImplement.BatchBuildProject();
					if (value == ModelMode.Map)
					{
						EnableRegistry();
						updateAvailable = MenuItemHelper.UnregisterIcon(48908) != 0;
						mapImplementation.NavigateQueue = PathOptions.TemplateProvider.reasonLength;
					}
					else if (value == ModelMode.Session)
					{
						// Asking for Session on an empty map returns here, without storing the
						// mode or notifying, although the three BatchBuildProject calls have
						// already run.
						if (BuildProject.ProcessToolbar.Count == 0) return;
						EnableRegistry();
						updateAvailable = MenuItemHelper.UnregisterIcon(48920) != 0;
						mapImplementation.NavigateQueue = PathOptions.TemplateProvider.nodeInstance;
					}
					else
					{
						// Any value other than Map or Session throws. A cast or Enum.Parse, as in
						// ClosePlugin(XmlNode), can produce such a value.
						throw new System.ArgumentException();
					}
					analyticalMode = value;
					BuildView();
				}
			}

			/// <summary>
			/// True when a symmetry atlas exists and its chain count is above a looked-up
			/// threshold. FileLayout.ExtractDomain checks it.
			/// </summary>
			public bool RegisterDockingPane { get { return updateDecltypeEntry != null ? updateDecltypeEntry.UnregisterIcon.Count > MenuItemHelper.UnregisterIcon(48928) : false; } }

			public string PublishDrive { get { return compactName; } }

			public bool SearchMemory { get { return pasteAvailable; } }

			/// <summary>
			/// The setter notifies listeners only when the value really changes.
			/// </summary>
			public bool FindRegistry { get { return alwaysPaste; } set { if (value != alwaysPaste) { alwaysPaste = value; BuildView(); } } }

			public bool AllocateCondition { get { return autoPasteMode; } }

			/// <summary>
			/// Resets the model: cancels any pending grid request, forces Map mode, runs
			/// ReduceAspect, clears the map with asl and resets the file store, then replaces the
			/// symmetry atlas, empties the name, clears pasteAvailable and notifies. The Map switch
			/// comes before the clearing, so if the mode changed, listeners are also told once in
			/// between.
			/// </summary>
			public void EditDirectory() {
				LoadTemplate();
				NavigateQueue = ModelMode.Map;
				ReduceAspect();
				mapImplementation.asl();
				fileStoreView.ClosePlugin();

				updateDecltypeEntry = new ImageDictionary.BitmapDesigner();
				compactName = "";
				pasteAvailable = false;
				BuildView();
			}

			/// <summary>
			/// Wraps the single id in a list and uses the list overload.
			/// </summary>
			public void ClosePlugin(int contextId, bool activate)
			{
				System.Collections.Generic.List<int> contextIdList = new System.Collections.Generic.List<int>();
				contextIdList.Add(contextId);
                ClosePlugin(contextIdList, activate);
			}

			/// <summary>
			/// A list of exactly the looked-up count adds to the existing map and, when
			/// activateNew is set, activates the new context. Any other count, empty included,
			/// clears the map first. Each added id then requests Session, and repeated requests
			/// return early. An empty list leaves the map empty and the mode unchanged.
			/// </summary>
			public void ClosePlugin(System.Collections.Generic.IReadOnlyList<int> contextIds, bool activateNew)
			{
				// ReduceAspect runs before the map is touched.
				ReduceAspect();

				if (contextIds.Count == MenuItemHelper.UnregisterIcon(48944))
				{
					// A new context from the map gets the id at a looked-up index, then
					// EditDirectory with a looked-up flag; the success flags are not checked.
					PathOptions.WindowContext ctx_new = mapImplementation.ClosePlugin();
					bool cmd_OK =
					mapImplementation.ClosePlugin(ctx_new, contextIds[MenuItemHelper.UnregisterIcon(48948)]);
					bool cmd_OK_2 =
					mapImplementation.EditDirectory(ctx_new, MenuItemHelper.UnregisterIcon(48952) != 0);
					if (activateNew) mapImplementation.asn(ctx_new);
				}
				else
				{
					mapImplementation.asl();
					foreach (int intValue in contextIds)
					{
						// Each id gets a new context, is assigned to it, and is passed through
						// EditDirectory with a looked-up flag. The results are ignored, so an id
						// that fails to assign still reaches the mode request below.
						PathOptions.WindowContext ctx_new = mapImplementation.ClosePlugin();
						bool cmd_OK =
						mapImplementation.ClosePlugin(ctx_new, intValue);
						bool cmd_OK_2 =
						mapImplementation.EditDirectory(ctx_new, MenuItemHelper.UnregisterIcon(48956) != 0);
						NavigateQueue = ModelMode.Session;
					}
				}

				// Both atlases are pushed to the map after every change, so new contexts pick up
				// the current filter and symmetry state.
				mapImplementation.EditDirectory(updateDecltypeEntry);
				mapImplementation.ClosePlugin(makeDetclEntry);

				BuildView();
			}

			/// <summary>
			/// Calls CloneWindow on the multi-sheet model and hands this model and a looked-up flag
			/// to the collection; both results are ignored. Most editing methods call this before
			/// they change state.
			/// </summary>
			public void EnableRegistry()
			{
				mapImplementation.MultiSheetModelImpl.CloneWindow();
				bool bkGen_ok = collectionImplementation.ClosePlugin(this);
				bool result_OK = collectionImplementation.ClosePlugin(MenuItemHelper.UnregisterIcon(48964) != 0);
			}

			/// <summary>
			/// Always calls ProjectOptions with currentContext. In Map mode, once updateAvailable
			/// is set, it stops there. Otherwise it sets updateAvailable if the mode is Map, then
			/// calls CloneWindow and the collection's asx. For example, in Map with updateAvailable
			/// false, the first call does all the work and sets the flag, and a second call returns
			/// right after ProjectOptions.
			/// </summary>
			public void ReduceAspect()
			{
				ProjectOptions.UnregisterIcon(currentContext);
				if (analyticalMode == ModelMode.Map)
				{
					if (updateAvailable) return;
					updateAvailable = true;
				}
				mapImplementation.MultiSheetModelImpl.CloneWindow();
				collectionImplementation.asx(this);
			}

			/// <summary>
			/// Redo. It differs from BatchBuildProject below only in which collection method
			/// decides whether CheckToolbox reloads the map: EditDirectory() here and ClosePlugin()
			/// there. Both then re-alias with SortMenu and notify.
			/// </summary>
			public void CloneWindow()
			{
				mapImplementation.MultiSheetModelImpl.CloneWindow();
				bool bkGen_ok = collectionImplementation.ClosePlugin(this);
				if (collectionImplementation.EditDirectory()) CheckToolbox();
				SortMenu();
				BuildView();
			}

			public void BatchBuildProject()
			{
				mapImplementation.MultiSheetModelImpl.CloneWindow();
				bool bkGen_ok = collectionImplementation.ClosePlugin(this);
				if (collectionImplementation.ClosePlugin()) CheckToolbox();
				SortMenu();
				BuildView();
			}

			/// <summary>
			/// Builds a new filter atlas by chaining three converters: system with the Sys style,
			/// meridian with notation and area with comb_forecolor, each using its filter's
			/// ResultOption. When the result Equals the stored atlas it returns false and keeps the
			/// old one; otherwise it stores the result, pushes it to the map and returns true.
			/// Callers use the result to decide whether to run ReduceAspect.
			/// </summary>
			public bool UpdateFilterAtlas()
			{
				ImageDictionary.MenuItemFactory imageAtlas_new = new ImageDictionary.BitmapDesigner();
				ImageDictionary.BitmapConverter imageAtlasUD = new ImageDictionary.BitmapConverter();
				imageAtlasUD.options = expertiseImplementation.ResultOption;
				imageAtlasUD.style = MelveRix.AtlasVisualStyle.Sys;
				// Each PrintPartition result is assigned back to imageAtlas_new, so the three
				// steps build on one value.
				imageAtlas_new = imageAtlas_new.PrintPartition(imageAtlasUD);
				imageAtlasUD = new ImageDictionary.BitmapConverter();
				imageAtlasUD.options = optimumImplementation.ResultOption;
				imageAtlasUD.style = MelveRix.AtlasVisualStyle.notation;
				imageAtlas_new = imageAtlas_new.PrintPartition(imageAtlasUD);
				imageAtlasUD = new ImageDictionary.BitmapConverter();
				imageAtlasUD.options = preferredTypeImplement.ResultOption;
				imageAtlasUD.style = MelveRix.AtlasVisualStyle.comb_forecolor;
				imageAtlas_new = imageAtlas_new.PrintPartition(imageAtlasUD);
				if (imageAtlas_new.Equals(makeDetclEntry))
				{
					return false;
				}
				else
				{
					makeDetclEntry = imageAtlas_new;
					mapImplementation.ClosePlugin(makeDetclEntry);
					return true;
				}
			}

			/// <summary>
			/// Takes a named entry from the file store. A non-null name longer than a looked-up
			/// length has the part between two looked-up bounds upper-cased and joined to the rest.
			/// The map's FormatNetwork is set from a looked-up flag, scrambleAvailable from
			/// PrintPartition, and the file store gets the entry together with the map's
			/// UpdateContext.
			/// </summary>
			public void ClosePlugin(ViewInfo reasonLength) {
				string newCompName = reasonLength.UnregisterIcon;
				if (reasonLength.UnregisterIcon != null && reasonLength.UnregisterIcon.Length > MenuItemHelper.UnregisterIcon(48992))
					newCompName = newCompName.Substring(MenuItemHelper.UnregisterIcon(48996), MenuItemHelper.UnregisterIcon(49000)).ToUpper() + 
										newCompName.Substring(MenuItemHelper.UnregisterIcon(49004));

				mapImplementation.FormatNetwork = MenuItemHelper.UnregisterIcon(49008) != 0;

				EnableRegistry();
				scrambleAvailable = (reasonLength.PrintPartition ? 1 : 0) == MenuItemHelper.UnregisterIcon(49012);
				fileStoreView.ClosePlugin(reasonLength, BuildProject.UpdateContext);
				// With PrintPartition set, the name is appended after a separator string unless
				// ControlLayout's test on the new name passes, in which case compactName is kept.
				// Without it, the name replaces compactName.
				if (reasonLength.PrintPartition) compactName = ControlLayout.UnregisterIcon(newCompName, "") ? compactName : compactName + ServerInvoker.UnregisterIcon(1721503) + newCompName;
				else compactName = newCompName;
				pasteAvailable = MenuItemHelper.UnregisterIcon(49016) != 0;
                // A null name on the replace branch would leave compactName null; this restores
                // the non-null rule set in the constructor.
                if (compactName == null) compactName = "";
            }

			/// <summary>
			/// Acts only in Map mode. When updateAvailable is set it first undoes through
			/// BatchBuildProject and syncs the collection with a looked-up flag. Then it asks for
			/// Session, which NavigateQueue refuses when the map has no contexts.
			/// </summary>
			public void SelectSelection()
			{
				if (analyticalMode != ModelMode.Map) return;
				if (updateAvailable)
				{
					BatchBuildProject();
					bool sync_OK = collectionImplementation.ClosePlugin(MenuItemHelper.UnregisterIcon(49020) != 0);
				}
				NavigateQueue = ModelMode.Session;
			}

			/// <summary>
			/// Write-only. Passes the value to the map, the three filter sites and the point-select
			/// site; the collection and the file store do not receive it.
			/// </summary>
			public ConnectionFactory SaveStub
			{
				set
				{
					mapImplementation.SaveStub = value;
					expertiseImplementation.SaveStub = value;
					optimumImplementation.SaveStub = value;
					preferredTypeImplement.SaveStub = value;
					resetImplementer.SaveStub = value;
				}
			}
			
			/// <summary>
			/// Point queries on the current symmetry atlas. FileLayout uses this one and the two
			/// below to fill point-selector rows.
			/// </summary>
			public bool ClosePlugin(int reasonLength)
			{
				return updateDecltypeEntry.OrderOptions(reasonLength);
			}

			public MelveRix.Symmetry GetSymmetry(int reasonLength)
			{
				return updateDecltypeEntry.OrderTextFile(reasonLength);
			}

			public bool EditDirectory(int reasonLength)
			{
				return updateDecltypeEntry.CloseConfig(reasonLength);
			}

			/// <summary>
			/// Sets one point's symmetry. It builds a filter holding that site plus eleven
			/// looked-up family ids, wraps it in a converter with the Unknown style, merges it into
			/// the atlas with PrintPartition and then HideResource, pushes the result to the map
			/// and runs ReduceAspect. Returns at once when symmetry editing is off. FileLayout
			/// calls it with Inherit through a named argument.
			/// </summary>
			public void ClosePlugin(int siteId, MelveRix.Symmetry symmetry)
			{
				if (!symmetryEditable) return;

				FunctionStream site_symmetry = new FunctionStream();
				site_symmetry.symbolNumber = siteId;
				site_symmetry.symmetry = symmetry;
				MethodFactory filter_forSymmetry = new MethodFactory();
				bool cmdDef_OK = filter_forSymmetry.connections.Add(site_symmetry);
				foreach (int familyKey in new[] { 49028, 49032, 49036, 49040, 49044, 49048, 49052, 49056, 49060, 49064, 49068 })
				{
					filter_forSymmetry.familyIds.Add(Family(familyKey));
				}
				ImageDictionary.BitmapConverter updateDecltypeEntry_filterEach = new ImageDictionary.BitmapConverter();
				updateDecltypeEntry_filterEach.options = filter_forSymmetry;
				updateDecltypeEntry_filterEach.style = MelveRix.AtlasVisualStyle.Unknown;
				EnableRegistry();
				// Every atlas edit clears pasteAvailable before changing the atlas.
				pasteAvailable = false;
				updateDecltypeEntry = updateDecltypeEntry.PrintPartition(updateDecltypeEntry_filterEach).HideResource();
				mapImplementation.EditDirectory(updateDecltypeEntry);
				ReduceAspect();
			}

			/// <summary>
			/// Removes one point with Connect and then HideResource, pushes the atlas to the map
			/// and runs ReduceAspect, under the same editable gate.
			/// </summary>
			public void RemoveSymmetry(int reasonLength)
			{
				if (!symmetryEditable) return;

				EnableRegistry();
				pasteAvailable = false;
				updateDecltypeEntry = updateDecltypeEntry.Connect(reasonLength).HideResource();
				mapImplementation.EditDirectory(updateDecltypeEntry);
				ReduceAspect();
			}

			/// <summary>
			/// Like the single-site setter, but every id is added as Unassigned inside one
			/// converter. An empty list still merges a converter that has no connections.
			/// </summary>
			public void ClosePlugin(System.Collections.Generic.IReadOnlyList<int> reasonLength)
			{
				if (!symmetryEditable) return;

				MethodFactory filter_forSymmetry = new MethodFactory();
				foreach (int familyKey in new[] { 49084, 49088, 49092, 49096, 49100, 49104, 49108, 49112, 49116, 49120, 49124 })
				{
					filter_forSymmetry.familyIds.Add(Family(familyKey));
				}
				ImageDictionary.BitmapConverter updateDecltypeEntry_filterEach = new ImageDictionary.BitmapConverter();
				updateDecltypeEntry_filterEach.options = filter_forSymmetry;
				updateDecltypeEntry_filterEach.style = MelveRix.AtlasVisualStyle.Unknown;
				foreach (int intValue in reasonLength)
				{
					FunctionStream site_symmetry = new FunctionStream();
					site_symmetry.symbolNumber = intValue;
					site_symmetry.symmetry = MelveRix.Symmetry.Unassigned;
					bool cmdDef_OK =
					filter_forSymmetry.connections.Add(site_symmetry);
				}
				EnableRegistry();
				pasteAvailable = false;
				updateDecltypeEntry = updateDecltypeEntry.PrintPartition(updateDecltypeEntry_filterEach).HideResource();
				mapImplementation.EditDirectory(updateDecltypeEntry);
				ReduceAspect();
			}

			/// <summary>
			/// Connect runs once per id, and HideResource runs only once after the loop, not per
			/// id.
			/// </summary>
			public void EditDirectory(System.Collections.Generic.IReadOnlyList<int> reasonLength)
			{
				if (!symmetryEditable) return;

				EnableRegistry();
				pasteAvailable = false;
				foreach (int intValue in reasonLength)
				{
					updateDecltypeEntry = updateDecltypeEntry.Connect(intValue);
				}
				updateDecltypeEntry = updateDecltypeEntry.HideResource();
				mapImplementation.EditDirectory(updateDecltypeEntry);
				ReduceAspect();
			}

			/// <summary>
			/// Sends one point's symmetry to the file store. Its presence and style are read before
			/// Connect changes the atlas. Two symmetry values map to Auto and Inherit; any other
			/// takes Value or Index according to byValue.
			/// </summary>
			public void ClosePlugin(int copiedSiteId, MelveRix.Symmetry copiedSymmetry, bool byValue)
			{
				if (!symmetryEditable) return;

				EnableRegistry();
				bool symmetryCopy_OK = updateDecltypeEntry.OrderOptions(copiedSiteId);
				MelveRix.AtlasVisualStyle imageCopy = updateDecltypeEntry.UpdateBookmark(copiedSiteId);
				updateDecltypeEntry = updateDecltypeEntry.Connect(copiedSiteId);
				// A request for a single site: empty name, oc set, one MenuItemSite.
				DiskTree info_toCopy = new DiskTree();
				info_toCopy.reasonLength = "";
				info_toCopy.oc = true;
				info_toCopy.od = new System.Collections.Generic.List<MenuItemSite>();
				MenuItemSite site_toCopy = new MenuItemSite();
				info_toCopy.od.Add(site_toCopy);
				site_toCopy.reasonLength = copiedSiteId;
				site_toCopy.om = (int)copiedSymmetry == MenuItemHelper.UnregisterIcon(49148) ? MelveRix.SymmetryRefEnum.Auto :
					(int)copiedSymmetry == MenuItemHelper.UnregisterIcon(49152) ? MelveRix.SymmetryRefEnum.Inherit : byValue ? MelveRix.SymmetryRefEnum.Value : MelveRix.SymmetryRefEnum.Index;
				// When the point has no stored symmetry, the style is sent as Unassigned.
				site_toCopy.oo = symmetryCopy_OK ? imageCopy : MelveRix.AtlasVisualStyle.Unassigned;

				scrambleAvailable = false;
				pasteAvailable = false;
				fileStoreView.ClosePlugin(info_toCopy, BuildProject.UpdateContext);
			}

			/// <summary>
			/// Does nothing when the atlas has no chains. Otherwise it builds one request site for
			/// each member of each chain, carrying the chain's style and a symmetry reference
			/// chosen as in ClosePlugin(int, Symmetry, bool), except that chain.HideResource(id)
			/// takes the place of byValue. The atlas itself is kept, unlike in ShowForm.
			/// </summary>
			public void FormatStub()
			{
				if (updateDecltypeEntry.UnregisterIcon.Count == 0) return;

				EnableRegistry();
				DiskTree info_toRequest = new DiskTree();
				info_toRequest.reasonLength = "";
				info_toRequest.oc = true;
				info_toRequest.od = new System.Collections.Generic.List<MenuItemSite>();
				int chainIndex = MenuItemHelper.UnregisterIcon(49188);
				// The index starts at a looked-up value and advances by a looked-up step, and the
				// loop ends only when the index equals Count.
				while (chainIndex != updateDecltypeEntry.UnregisterIcon.Count)
				{
					ImageDictionary.QueueTable chain = updateDecltypeEntry.UnregisterIcon[chainIndex];
					foreach (MemoryOptions site_this in chain.UnregisterIcon.UnregisterIcon)
					{
						MenuItemSite site_toRequest = new MenuItemSite();
						site_toRequest.reasonLength = site_this.UnregisterIcon;
						site_toRequest.oo = chain.PrintPartition;
						site_toRequest.om = (int)site_this.PrintPartition == MenuItemHelper.UnregisterIcon(49192) ? MelveRix.SymmetryRefEnum.Auto :
							(int)site_this.PrintPartition == MenuItemHelper.UnregisterIcon(49196) ? MelveRix.SymmetryRefEnum.Inherit : chain.HideResource(site_this.UnregisterIcon) ? MelveRix.SymmetryRefEnum.Value : MelveRix.SymmetryRefEnum.Index;
						info_toRequest.od.Add(site_toRequest);
					}
					chainIndex = chainIndex + MenuItemHelper.UnregisterIcon(49216);
				}

				scrambleAvailable = false;
				fileStoreView.ClosePlugin(info_toRequest, BuildProject.UpdateContext);
			}

			/// <summary>
			/// Runs FormatStub on the multi-sheet model and then EnableRegistry; the Sort menu
			/// entry leads here.
			/// </summary>
			public void CloneProject()
			{
				mapImplementation.MultiSheetModelImpl.FormatStub();
				EnableRegistry();
			}

			/// <summary>
			/// Sends the same request as FormatStub, but replaces the symmetry atlas with a new one
			/// and also clears pasteAvailable before sending.
			/// </summary>
			public void ShowForm()
			{
				if (updateDecltypeEntry.UnregisterIcon.Count == 0) return;

				EnableRegistry();
				DiskTree info_fromTrim = new DiskTree();
				info_fromTrim.reasonLength = "";
				info_fromTrim.oc = true;
				info_fromTrim.od = new System.Collections.Generic.List<MenuItemSite>();
				int chainIndex = MenuItemHelper.UnregisterIcon(49228);
				while (chainIndex != updateDecltypeEntry.UnregisterIcon.Count)
				{
					ImageDictionary.QueueTable chain = updateDecltypeEntry.UnregisterIcon[chainIndex];
					foreach (MemoryOptions site_this in chain.UnregisterIcon.UnregisterIcon)
					{
						MenuItemSite site_fromTrim = new MenuItemSite();
						site_fromTrim.reasonLength = site_this.UnregisterIcon;
						site_fromTrim.oo = chain.PrintPartition;
						site_fromTrim.om = (int)site_this.PrintPartition == MenuItemHelper.UnregisterIcon(49232) ? MelveRix.SymmetryRefEnum.Auto :
							(int)site_this.PrintPartition == MenuItemHelper.UnregisterIcon(49236) ? MelveRix.SymmetryRefEnum.Inherit : chain.HideResource(site_this.UnregisterIcon) ? MelveRix.SymmetryRefEnum.Value : MelveRix.SymmetryRefEnum.Index;
						info_fromTrim.od.Add(site_fromTrim);
					}
					chainIndex = chainIndex + MenuItemHelper.UnregisterIcon(49256);
				}
				updateDecltypeEntry = new ImageDictionary.BitmapDesigner();

				scrambleAvailable = false;
				pasteAvailable = false;
				fileStoreView.ClosePlugin(info_fromTrim, BuildProject.UpdateContext);
			}

			/// <summary>
			/// Re-aliases symbols. For each map context and each alias pair in storage whose two
			/// sides differ, a context showing either side is moved to the side chosen by the map's
			/// UpdateContext: the UnregisterIcon side when true, the PrintPartition side otherwise.
			/// For example, with the pair (7, 12) and UpdateContext true, a context showing 12
			/// moves to 7 and one showing 7 is left alone. Does nothing until storage has data.
			/// </summary>
			public void SortMenu()
			{
				if (storage.UnregisterIcon == null) return;
				mapImplementation.MultiSheetModelImpl.CloneWindow();
				bool col_preserve = mapImplementation.UpdateContext;

				int contextIndex = MenuItemHelper.UnregisterIcon(49268);
				while (contextIndex != mapImplementation.ProcessToolbar.Count)
				{
					PathOptions.WindowContext contextAdjusting = mapImplementation.ProcessToolbar[contextIndex];

					int aliasIndex = MenuItemHelper.UnregisterIcon(49272);
					while (aliasIndex != storage.UnregisterIcon.Connect.Count)
					{
						TextFileSettings aliasNew_pair = storage.UnregisterIcon.Connect[aliasIndex];
						if (contextAdjusting.UnregisterIcon.UnregisterIcon == aliasNew_pair.UnregisterIcon ||
						    contextAdjusting.UnregisterIcon.UnregisterIcon == aliasNew_pair.PrintPartition)
						{
							if (aliasNew_pair.PrintPartition != aliasNew_pair.UnregisterIcon)
							{
								int aliasNew_integer;
								if (col_preserve) aliasNew_integer = aliasNew_pair.UnregisterIcon;
								else aliasNew_integer = aliasNew_pair.PrintPartition;
								if (contextAdjusting.UnregisterIcon.UnregisterIcon != aliasNew_integer)
								{
									TreeNodeProvider.SymbolHelper aliasNew_symbol = contextAdjusting.UnregisterIcon;
									// Size and a shift are taken before the reassignment. The
									// shift is a looked-up point minus the symbol's current
									// OrderTextFile position. Both are applied again only when the
									// map accepts the new id.
									System.Drawing.PointF shift = new System.Drawing.PointF(MenuItemHelper.arh(49276) - aliasNew_symbol.OrderTextFile.X, MenuItemHelper.arh(49280) - aliasNew_symbol.OrderTextFile.Y);
									System.Drawing.SizeF settingsOf_2duplicate = aliasNew_symbol.OrderOptions;
									if (mapImplementation.ClosePlugin(contextAdjusting, aliasNew_integer))
									{
										mapImplementation.MultiSheetModelImpl.ClosePlugin(aliasNew_symbol, settingsOf_2duplicate);
										mapImplementation.MultiSheetModelImpl.ClosePlugin(aliasNew_symbol, shift);
									}
								}
							}
						}
						aliasIndex = aliasIndex + MenuItemHelper.UnregisterIcon(49284);
					}
					contextIndex = contextIndex + MenuItemHelper.UnregisterIcon(49288);
				}
			}

			/// <summary>
			/// Cancels any earlier grid request, builds a one-site request with the StyleSelect
			/// style and Value reference (and timerMap from the map's UpdateContext), then starts a
			/// new grid request through base.ClosePlugin. gridRegister keeps the request so that
			/// LoadTemplate can cancel it later.
			/// </summary>
			public void BrowseSymmetry(int browsedSiteId)
			{
				LoadTemplate();

				DiskTree browseSymmetry_info = new DiskTree();
				browseSymmetry_info.reasonLength = "";
				browseSymmetry_info.timerMap = mapImplementation.UpdateContext;
				browseSymmetry_info.oc = true;
				browseSymmetry_info.nodeInstance = true;
				browseSymmetry_info.od = new System.Collections.Generic.List<MenuItemSite>();
				MenuItemSite browseSymmetry_site = new MenuItemSite();
				browseSymmetry_site.reasonLength = browsedSiteId;
				browseSymmetry_site.oo = MelveRix.AtlasVisualStyle.StyleSelect;
				browseSymmetry_site.om = MelveRix.SymmetryRefEnum.Value;
				browseSymmetry_info.od.Add(browseSymmetry_site);

				ActivityScope dialog_select = new ActivityScope();
				dialog_select.op = browseSymmetry_info;
				dialog_select.reasonLength = mapImplementation.UpdateContext;
				gridRegister = base.ClosePlugin.HideResource<ToolbarSite, AspectInfo>().UnregisterIcon(dialog_select, new TextFileList<ToolbarSite, AspectInfo>(ClosePlugin));
			}

			/// <summary>
			/// Both lists are cleared first, so anything the caller put in them is lost.
			/// moduleKeys always ends up holding the two fixed module keys.
			/// </summary>
			public void PrintOptions(System.Collections.Generic.List<string> reasonLength, System.Collections.Generic.List<string> moduleKeys)
			{
				// moduleKeys is filled before MenuHelper is called, because MenuHelper reads that
				// list.
				moduleKeys.Clear();
				moduleKeys.Add(ModuleKey(1685954));
				moduleKeys.Add(ModuleKey(10098));
				reasonLength.Clear();
				reasonLength.AddRange(MenuHelper.UnregisterIcon(currentContext, moduleKeys));
			}

			/// <summary>
			/// Writes the state as attributes and then appends two child elements, one filled by
			/// the collection and one by the dialog resolver. EnableRegistry runs first.
			/// ClosePlugin(XmlNode) reads the same names back.
			/// </summary>
			public void ClosePlugin(System.Xml.XmlElement reasonLength)
			{
				EnableRegistry();
				// The mode is not written directly. One of two looked-up ints, chosen by whether
				// the mode is Map, is cast to ModelMode and written as its name.
				reasonLength.SetAttribute(ServerInvoker.UnregisterIcon(1721510), ((ModelMode)(analyticalMode != ModelMode.Map ? MenuItemHelper.UnregisterIcon(49308) : MenuItemHelper.UnregisterIcon(49312))).ToString());
				reasonLength.SetAttribute(ServerInvoker.UnregisterIcon(1721519), updateAvailable.ToString());
				reasonLength.SetAttribute(ServerInvoker.UnregisterIcon(1721556), mapImplementation.RebuildPartition.ToString());
				reasonLength.SetAttribute(ServerInvoker.UnregisterIcon(1721567), mapImplementation.UpdateContext.ToString());
				reasonLength.SetAttribute(ServerInvoker.UnregisterIcon(1721586), mapImplementation.UncheckForm.ToString());
				reasonLength.SetAttribute(ServerInvoker.UnregisterIcon(1721637), BuildProject.FormatNetwork.ToString());
				reasonLength.SetAttribute(ServerInvoker.UnregisterIcon(1721658), mapImplementation.ReplaceServer.ToString());
				
				System.Xml.XmlElement contentsXml = reasonLength.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1721693));
				// AppendChild already attaches the child, so its return value is discarded.
				System.Xml.XmlNode z_devnull = reasonLength.AppendChild(contentsXml);
				collectionImplementation.ClosePlugin(contentsXml);

				System.Xml.XmlElement resourceXml = reasonLength.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1721708));
				System.Xml.XmlNode z_devnull2 = reasonLength.AppendChild(resourceXml);
				dialogImplementation.ClosePlugin(resourceXml);
			}

			/// <summary>
			/// Loads what ClosePlugin(XmlElement) saved. The dialog resolver and the collection
			/// come first, then CheckToolbox rebuilds the map from the collection, and only after
			/// that are the attributes applied. A missing or malformed attribute makes bool.Parse,
			/// Convert.ToInt32 or Enum.Parse throw, leaving the load partly done.
			/// </summary>
			public void ClosePlugin(System.Xml.XmlNode reasonLength)
			{
				dialogImplementation.EditDirectory(DiskEditor.UnregisterIcon(reasonLength.SelectSingleNode(ServerInvoker.UnregisterIcon(1721708))));
				collectionImplementation.ClosePlugin(reasonLength.SelectSingleNode(ServerInvoker.UnregisterIcon(1721693)));
				CheckToolbox();

				System.Xml.XmlElement generic = DiskEditor.UnregisterIcon(reasonLength);
				// The mode goes through the NavigateQueue setter with all its side effects, and
				// Session is refused when the rebuilt map has no contexts.
				NavigateQueue = (ModelMode)System.Enum.Parse(typeof(ModelMode), generic.GetAttribute(ServerInvoker.UnregisterIcon(1721510)));
				updateAvailable = bool.Parse(generic.GetAttribute(ServerInvoker.UnregisterIcon(1721519)));
				mapImplementation.RebuildPartition = System.Convert.ToInt32(generic.GetAttribute(ServerInvoker.UnregisterIcon(1721556)));
				mapImplementation.UpdateContext = bool.Parse(generic.GetAttribute(ServerInvoker.UnregisterIcon(1721567)));
				mapImplementation.UncheckForm = bool.Parse(generic.GetAttribute(ServerInvoker.UnregisterIcon(1721586)));
				mapImplementation.FormatNetwork = bool.Parse(generic.GetAttribute(ServerInvoker.UnregisterIcon(1721637)));
				mapImplementation.MultiSheetModelImpl.ReplaceServer = bool.Parse(generic.GetAttribute(ServerInvoker.UnregisterIcon(1721658)));

				BuildView();
			}

			/// <summary>
			/// Cancels any grid request, disposes the dialog resolver and the other sub-sites
			/// through the DialogSite cast, drops all listeners and releases storage.
			/// </summary>
			protected override void UnregisterIcon() {
				LoadTemplate();
				dialogImplementation.Dispose();

				((WindowConverter.DialogSite)registerImplementer).Dispose();
				((WindowConverter.DialogSite)fileStoreView).Dispose();
				((WindowConverter.DialogSite)mapImplementation).Dispose();
				((WindowConverter.DialogSite)expertiseImplementation).Dispose();
				((WindowConverter.DialogSite)optimumImplementation).Dispose();
				((WindowConverter.DialogSite)preferredTypeImplement).Dispose();
				((WindowConverter.DialogSite)resetImplementer).Dispose();

				actionsAvailable.Clear();
				storage.PrintPartition();
			}

			protected override void PrintPartition() { }

			protected override void HideResource() { }

			/// <summary>
			/// Builds the key string used on both sides of every module check: a ServerInvoker
			/// string followed by ToolboxTree.nodeInstance.
			/// </summary>
			private static string ModuleKey(int keyId)
			{
				return ServerInvoker.UnregisterIcon(keyId) + ToolboxTree.nodeInstance;
			}

			/// <summary>
			/// Casts a looked-up int to a family id.
			/// </summary>
			private static MelveRix.SolbenorFamilyId Family(int keyId)
			{
				return (MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(keyId);
			}

			/// <summary>
			/// Rebuilds the map from the collection's current entry (InsertPackage). The map is
			/// cleared first, even when there is no entry. It copies the name, paste flag,
			/// selection and the three filter states, then adds one context per entry with its size
			/// and position, and applies EditDirectory to the entries whose order value matches
			/// each index up to QuoteLine.GenerateResource.Count. Finally it activates the saved
			/// index unless that equals a sentinel, rebuilds the filter atlas and installs the
			/// entry's symmetry atlas.
			/// </summary>
			private void CheckToolbox()
			{
				mapImplementation.asl();

				ProjectList.WindowManager sup = collectionImplementation.InsertPackage;
				if (sup == null) return;

				compactName = sup.Connect;
				pasteAvailable = sup.UpdateBookmark;
				mapImplementation.MultiSheetModelImpl.ExtractPlugin = sup.AddOutline;
				mapImplementation.MultiSheetModelImpl.DisposeMenu = sup.UncheckTextFile;
				// The filter atlas is reset here, so the UpdateFilterAtlas call at the end
				// compares against a new atlas rather than the one left from before.
				makeDetclEntry = new ImageDictionary.BitmapDesigner();
				expertiseImplementation.InsertPackage = sup.HideResource;
				optimumImplementation.InsertPackage = sup.OrderOptions;
				preferredTypeImplement.InsertPackage = sup.OrderTextFile;

				int i = MenuItemHelper.UnregisterIcon(49316);
				while (i != sup.PrintPartition.Count)
				{
					ProjectList.PartitionHelper entry = sup.PrintPartition[i];
					PathOptions.WindowContext project = mapImplementation.ClosePlugin();
					TreeNodeProvider.SymbolHelper symbol = project.UnregisterIcon;
					bool cmdAdd_OK =
						mapImplementation.ClosePlugin(project, entry.UnregisterIcon);
					mapImplementation.MultiSheetModelImpl.ClosePlugin(symbol, entry.PrintPartition);
					mapImplementation.MultiSheetModelImpl.ClosePlugin(symbol, entry.HideResource);
					i = i + MenuItemHelper.UnregisterIcon(49320);
				}

				int schemaSpec = MenuItemHelper.UnregisterIcon(49324);
				while (schemaSpec != BuildProject.UncheckAddin.QuoteLine.GenerateResource.Count)
				{
					int targetClass = MenuItemHelper.UnregisterIcon(49328);
					while (targetClass != sup.PrintPartition.Count)
					{
						if (sup.PrintPartition[targetClass].OrderOptions == schemaSpec)
						{
							// The entry index is used directly as the context index, pairing with
							// the order in which the loop above added contexts.
							PathOptions.WindowContext project = mapImplementation.ProcessToolbar[targetClass];
							bool cmdOrder_OK =
								mapImplementation.EditDirectory(project, MenuItemHelper.UnregisterIcon(49332) != 0);
						}
						targetClass = targetClass + MenuItemHelper.UnregisterIcon(49336);
					}
					schemaSpec = schemaSpec + MenuItemHelper.UnregisterIcon(49340);
				}
				if (sup.UnregisterIcon != MenuItemHelper.UnregisterIcon(49344))
				{
					mapImplementation.asn(mapImplementation.ProcessToolbar[sup.UnregisterIcon]);
				}

				bool orderCmd = UpdateFilterAtlas();
				updateDecltypeEntry = sup.CloseConfig;
				mapImplementation.EditDirectory(updateDecltypeEntry);
			}
			
			/// <summary>
			/// Storage callback. It sets RebuildPartition from storage's count only while the value
			/// is zero, so a nonzero value already set is kept.
			/// </summary>
			private void ClosePlugin(int reasonLength, DockingPaneTable<ComponentInfo> nodeInstance)
			{
				if (mapImplementation.RebuildPartition == 0)
				{
					mapImplementation.RebuildPartition = storage.UnregisterIcon.PrintPartition.Count - MenuItemHelper.UnregisterIcon(49348);
				}
			}

			/// <summary>
			/// The map, the collection and the filter sites report changes through these overloads,
			/// and each one just notifies listeners.
			/// </summary>
			private void ClosePlugin(PathOptions.MenuTable reasonLength)
			{
				BuildView();
			}

			private void ClosePlugin(ProjectList.OptionsOptions reasonLength)
			{
				BuildView();
			}

			private void ClosePlugin(OptionsContext.RegistryTable reasonLength)
			{
				BuildView();
			}

			/// <summary>
			/// Filter reset callback: rebuilds the filter atlas and ignores the result.
			/// </summary>
			private void EditDirectory(OptionsContext.RegistryTable reasonLength)
			{
				bool orderCmd = UpdateFilterAtlas();
			}

			/// <summary>
			/// Applies a grid result to the map. It first settles the selection, then replaces or
			/// merges the symmetry atlas, updates the filter states, and works out which symbol ids
			/// the map should show. Contexts for ids that are no longer wanted are moved onto new
			/// ids rather than created, where that is possible. It ends by pushing both atlases,
			/// activating a matching context, running ReduceAspect and forcing Map mode.
			/// </summary>
			private void ClosePlugin(ToolbarSite reasonLength, AspectInfo nodeInstance)
			{
				if (reasonLength.PrintPartition.SaveStub != MenuItemHelper.UnregisterIcon(49352))
				{
					mapImplementation.MultiSheetModelImpl.ExtractPlugin = reasonLength.PrintPartition.SaveStub;
					mapImplementation.MultiSheetModelImpl.DisposeMenu = MenuItemHelper.UnregisterIcon(49356);
				}

				// loadConfig means the result carries its own id list (CloseConfig) with more
				// entries than a looked-up threshold. When CloseConfig is null, a looked-up flag
				// decides instead.
				bool loadConfig = reasonLength.PrintPartition.CloseConfig == null ? MenuItemHelper.UnregisterIcon(49364) != 0 : reasonLength.PrintPartition.CloseConfig.Count > MenuItemHelper.UnregisterIcon(49360);
				// permissiveMode is true when the result's Connect string is longer than a
				// looked-up length.
				bool permissiveMode = reasonLength.PrintPartition.Connect.Length > MenuItemHelper.UnregisterIcon(49368);

				int responseSet = MenuItemHelper.UnregisterIcon(49372);
				// Only when the map's ReplaceServer is set, the result is not permissive and
				// TestDevice is off: the resolver's ListDeployment ids are mapped through
				// ChangeQueue's AddOutline table into a set of types, and the first context that
				// has a config and whose id is in that set becomes responseSet.
				if (mapImplementation.ReplaceServer && !permissiveMode)
				{
					if (!reasonLength.PrintPartition.TestDevice)
					{
						System.Collections.Generic.HashSet<int> updateFilters = dialogImplementation.ListDeployment();
						System.Collections.Generic.HashSet<int> typesIn = new System.Collections.Generic.HashSet<int>();
						foreach (int valueInElement in updateFilters)
						{
							if (ChangeQueue.UpdateBookmark.AddOutline.ContainsKey(valueInElement))
							{
								typesIn.UnionWith(ChangeQueue.UpdateBookmark.AddOutline[valueInElement]);
							}
						}

						foreach (PathOptions.WindowContext contextUsableSpecial in mapImplementation.ProcessToolbar)
						{
							if (contextUsableSpecial.UnregisterIcon.CloseConfig != null)
							{
								if (typesIn.Contains(contextUsableSpecial.UnregisterIcon.UnregisterIcon))
								{
									responseSet = contextUsableSpecial.UnregisterIcon.UnregisterIcon;
									break;
								}
							}
						}
					}
				}

				// Ids of every context that already has a config, before any change;
				// TextFileManager uses them as a hint.
				System.Collections.Generic.HashSet<int> idSystem_exists = new System.Collections.Generic.HashSet<int>();
				foreach (PathOptions.WindowContext context_exists in mapImplementation.ProcessToolbar)
				{
					if (context_exists.UnregisterIcon.CloseConfig != null)
					{
						bool cmd_IntegerAdd_OK =
							idSystem_exists.Add(context_exists.UnregisterIcon.UnregisterIcon);
					}
				}

				// A scramble or an explicit id list clears the map and replaces the symmetry atlas
				// outright. Otherwise the result is merged into the current atlas.
				if (scrambleAvailable | loadConfig)
				{
					mapImplementation.asl();
					updateDecltypeEntry = nodeInstance.HideResource;
				}
				else
				{
					updateDecltypeEntry = updateDecltypeEntry.PrintPartition(nodeInstance.HideResource);
				}
				updateDecltypeEntry = updateDecltypeEntry.HideResource();

				// system_more decides whether the filter atlas is rebuilt. A ToggleTreeNode result
				// switches the meridian filter's flag. Otherwise, when the result lists symbol
				// ids, the meridian filter is reloaded from them, after a reset first when
				// scrambling.
				bool system_more = MenuItemHelper.UnregisterIcon(49376) != 0;
				if (reasonLength.PrintPartition.ToggleTreeNode)
				{
					optimumImplementation.BatchBuildDrive = MenuItemHelper.UnregisterIcon(49380) != 0;
					system_more = MenuItemHelper.UnregisterIcon(49384) != 0;
				}
				else if (nodeInstance.PrintPartition.Count != 0)
				{
					if (scrambleAvailable)
					{
						optimumImplementation.EditDirectory();
					}

					foreach (int symbolId_match in nodeInstance.PrintPartition)
					{
						optimumImplementation.ClosePlugin(symbolId_match);
					}
					optimumImplementation.BatchBuildDrive = MenuItemHelper.UnregisterIcon(49388) != 0;
					optimumImplementation.CloneWindow();
					bool load_OK = optimumImplementation.asz();
					system_more = MenuItemHelper.UnregisterIcon(49392) != 0;
				}
				// With the result's OrderOptions set, the system and area filters are switched off
				// if they were on, and the atlas rebuild is requested.
				if (reasonLength.PrintPartition.OrderOptions)
				{
					if (expertiseImplementation.BatchBuildDrive)
					{
						expertiseImplementation.BatchBuildDrive = MenuItemHelper.UnregisterIcon(49396) != 0;
						system_more = MenuItemHelper.UnregisterIcon(49400) != 0;
					}
					if (preferredTypeImplement.BatchBuildDrive)
					{
						preferredTypeImplement.BatchBuildDrive = MenuItemHelper.UnregisterIcon(49404) != 0;
						system_more = MenuItemHelper.UnregisterIcon(49408) != 0;
					}
				}
				if (system_more)
				{
					bool ax = UpdateFilterAtlas();
				}
				// itemsAdd counts the contexts that have a config, per symbol id. itemsTest
				// collects ids that appear only on contexts without a config; the loop below
				// removes from it any id that also has a config.
				var itemsAdd = new System.Collections.Generic.Dictionary<int, int>();
				var itemsTest = new System.Collections.Generic.HashSet<int>();
				foreach (PathOptions.WindowContext context_test in mapImplementation.ProcessToolbar)
				{
					if (context_test.UnregisterIcon.CloseConfig != null)
					{
						if (!itemsAdd.ContainsKey(context_test.UnregisterIcon.UnregisterIcon)) itemsAdd[context_test.UnregisterIcon.UnregisterIcon] = MenuItemHelper.UnregisterIcon(49412);
						itemsAdd[context_test.UnregisterIcon.UnregisterIcon] += MenuItemHelper.UnregisterIcon(49416);
					}
					else
					{
						bool cmdAdd_OK =
						itemsTest.Add(context_test.UnregisterIcon.UnregisterIcon);
					}
				}
				foreach (int intKey in itemsAdd.Keys)
				{
					bool cmdAEx_OK =
						itemsTest.Remove(intKey);
				}
				
				// The ids the map should show: the result's own list when loadConfig holds,
				// otherwise the choice TextFileManager makes from the result, the current ids, the
				// config-less ids and the existing set.
				System.Collections.Generic.IReadOnlyList<int> contentsId;
				if (loadConfig)
				{
					contentsId = new System.Collections.Generic.List<int>(reasonLength.PrintPartition.CloseConfig);
				}
				else
				{
					TextFileManager loadTransfer = new TextFileManager();
					contentsId = loadTransfer.UnregisterIcon(nodeInstance, itemsAdd.Keys, itemsTest, idSystem_exists);
				}
				// idSystem_compare holds ids that are both shown and wanted (kept),
				// idSystem_remove holds shown ids no longer wanted, and idSystem_copy holds wanted
				// ids that already exist on a config-less context and can be reused.
				System.Collections.Generic.HashSet<int> idSystem_compare = new System.Collections.Generic.HashSet<int>(itemsAdd.Keys);
				idSystem_compare.IntersectWith(contentsId);
				System.Collections.Generic.HashSet<int> idSystem_remove = new System.Collections.Generic.HashSet<int>(itemsAdd.Keys);
				idSystem_remove.ExceptWith(contentsId);
				System.Collections.Generic.HashSet<int> idSystem_copy = new System.Collections.Generic.HashSet<int>(contentsId);
				idSystem_copy.IntersectWith(itemsTest);
				// Each wanted id that is not already kept gets a context. A reusable config-less
				// context is taken when there is one, otherwise a new context is created.
				foreach (int symbolId_connect in contentsId)
				{
					if (!idSystem_compare.Contains(symbolId_connect))
					{
						PathOptions.WindowContext newContext;
						if (idSystem_copy.Contains(symbolId_connect)) newContext = mapImplementation.ClosePlugin(symbolId_connect);
						else newContext = mapImplementation.ClosePlugin();
						// First choice of donor: a context whose id is being removed and whose
						// count is above a looked-up threshold. Its id is copied onto the new
						// context, and the donor itself is moved to the wanted id.
						PathOptions.WindowContext refContext = null;
						foreach (PathOptions.WindowContext tryContext in mapImplementation.ProcessToolbar)
						{
							if (tryContext.UnregisterIcon.CloseConfig != null)
							{
								int copySymbolId = tryContext.UnregisterIcon.CloseConfig.ReduceSelection;
								if (idSystem_remove.Contains(copySymbolId) && itemsAdd[copySymbolId] > MenuItemHelper.UnregisterIcon(49420))
								{
									refContext = tryContext;
									itemsAdd[copySymbolId] -= MenuItemHelper.UnregisterIcon(49424);
									break;
								}
							}
						}
						// Second choice: a kept id that has more contexts than the same kind of
						// threshold, so one of its copies can be moved.
						if (refContext == null)
						{
							foreach (PathOptions.WindowContext tryContext in mapImplementation.ProcessToolbar)
							{
								if (tryContext.UnregisterIcon.CloseConfig != null)
								{
									int copySymbolId = tryContext.UnregisterIcon.CloseConfig.ReduceSelection;
									if (idSystem_compare.Contains(copySymbolId) && itemsAdd[copySymbolId] > MenuItemHelper.UnregisterIcon(49428))
									{
										refContext = tryContext;
										itemsAdd[copySymbolId] -= MenuItemHelper.UnregisterIcon(49432);
										break;
									}
								}
							}
						}
						if (refContext != null)
						{
							bool cmdCopy_OK =
								mapImplementation.ClosePlugin(newContext, refContext.UnregisterIcon.UnregisterIcon);
							bool cmdDef_OK =
								mapImplementation.ClosePlugin(refContext, symbolId_connect);
						}
						else
						{
							// With no donor, the id is assigned and converted directly. Then a
							// removed id whose count equals a looked-up value is searched for; if
							// found, it is swapped in the same way and dropped from both
							// bookkeeping structures so it is not used again.
							bool cmd_OK =
								mapImplementation.ClosePlugin(newContext, symbolId_connect);
							bool cmdDef_OK =
								mapImplementation.EditDirectory(newContext, MenuItemHelper.UnregisterIcon(49436) != 0);
							foreach (PathOptions.WindowContext context_create in mapImplementation.ProcessToolbar)
							{
								if (context_create.UnregisterIcon.CloseConfig != null)
								{
									int copySymbolId = context_create.UnregisterIcon.CloseConfig.ReduceSelection;
									if (idSystem_remove.Contains(copySymbolId) && itemsAdd[copySymbolId] == MenuItemHelper.UnregisterIcon(49440))
									{
										refContext = context_create;
										bool forMap_removeContext_OK = itemsAdd.Remove(copySymbolId);
										bool forMap_removeRemove_OK = idSystem_remove.Remove(copySymbolId);
										break;
									}
								}
							}
							if (refContext != null)
							{
								bool copy_OK = mapImplementation.ClosePlugin(newContext, refContext.UnregisterIcon.UnregisterIcon);
								bool move_OK = mapImplementation.ClosePlugin(refContext, symbolId_connect);
							}
							else
							{
								bool assign_OK = mapImplementation.ClosePlugin(newContext, symbolId_connect);
							}
						}
					}
				}
				// A non-empty Connect string sets ReplaceServer from TestDevice and hands the
				// result's fields to the dialog resolver. With an empty string and TestDevice set,
				// ReplaceServer takes a looked-up flag.
				if (reasonLength.PrintPartition.Connect.Length != 0)
				{
					mapImplementation.MultiSheetModelImpl.ReplaceServer = (reasonLength.PrintPartition.TestDevice ? 1 : 0) == MenuItemHelper.UnregisterIcon(49444);
					dialogImplementation.ClosePlugin(reasonLength.PrintPartition.Connect, reasonLength.PrintPartition.UpdateBookmark, reasonLength.PrintPartition.AddOutline, reasonLength.PrintPartition.UncheckTextFile);
				}
				else if (reasonLength.PrintPartition.TestDevice)
				{
					mapImplementation.MultiSheetModelImpl.ReplaceServer = MenuItemHelper.UnregisterIcon(49448) != 0;
				}
				// Both atlases go to the map after the contexts are final.
				mapImplementation.ClosePlugin(makeDetclEntry);
				mapImplementation.EditDirectory(updateDecltypeEntry);
				// The multi-sheet FormatStub runs only for a scramble without an explicit id list.
				if (scrambleAvailable && !loadConfig)
				{
					mapImplementation.MultiSheetModelImpl.FormatStub();
				}

				if (responseSet != MenuItemHelper.UnregisterIcon(49452))
				{
					EnableRegistry(responseSet);
				}
				// RebuildPartition is taken from the result unless it equals a sentinel.
				if (reasonLength.PrintPartition.ListDeployment != MenuItemHelper.UnregisterIcon(49456))
				{
					mapImplementation.RebuildPartition = reasonLength.PrintPartition.ListDeployment;
				}

				// The register receives the final id list and the new atlas last, after Map mode
				// is forced.
				ReduceAspect();
				NavigateQueue = ModelMode.Map;
				registerImplementer.ClosePlugin(contentsId, updateDecltypeEntry);
			}

			/// <summary>
			/// Makes sure a context with a config exists for the id. It returns at once on a
			/// sentinel id or when such a context already exists. A config-less context with the
			/// same id is converted with EditDirectory. Only when neither exists is a new context
			/// created, assigned the id and converted.
			/// </summary>
			private void EnableRegistry(int reasonLength)
			{
				if (reasonLength == MenuItemHelper.UnregisterIcon(49464))
				{
					return;
				}
				PathOptions.WindowContext activeContext = null;
				foreach (PathOptions.WindowContext context in mapImplementation.ProcessToolbar)
				{
					if (context.UnregisterIcon.CloseConfig != null)
					{
						if (context.UnregisterIcon.UnregisterIcon == reasonLength)
						{
							activeContext = context;
							break;
						}
					}
				}
				if (activeContext != null)
				{
					return;
				}
				foreach (PathOptions.WindowContext context in mapImplementation.ProcessToolbar)
				{
					if (context.UnregisterIcon.CloseConfig == null)
					{
						if (context.UnregisterIcon.UnregisterIcon == reasonLength)
						{
							activeContext = context;
							break;
						}
					}
				}
				if (activeContext != null)
				{
					bool cmdConv_OK =
					mapImplementation.EditDirectory(activeContext, MenuItemHelper.UnregisterIcon(49468) != 0);
					return;
				}
				activeContext = mapImplementation.ClosePlugin();
				bool cmdDef_OK =
				mapImplementation.ClosePlugin(activeContext, reasonLength);
				bool cmdCase_OK =
				mapImplementation.EditDirectory(activeContext, MenuItemHelper.UnregisterIcon(49472) != 0);
			}
			
			/// <summary>
			/// Applies bounds from a register result. For every context showing a listed symbol id
			/// (all matches, not only the first), size becomes the rectangle's width and height,
			/// and position becomes left + width / a and top + height / b, where a and b are
			/// looked-up divisors. EnableRegistry runs once after all entries.
			/// </summary>
			private void ClosePlugin(StreamTree.BitmapSite reasonLength)
			{
				foreach (System.Collections.Generic.KeyValuePair<int, System.Drawing.RectangleF> entry in reasonLength.BuildActivity)
				{
					int symbolInt = entry.Key;
					System.Drawing.RectangleF bounds = entry.Value;

					int contextIndex = MenuItemHelper.UnregisterIcon(49476);
					while (contextIndex != mapImplementation.ProcessToolbar.Count)
					{
						TreeNodeProvider.SymbolHelper symbol = mapImplementation.ProcessToolbar[contextIndex].UnregisterIcon;
						if (symbol.UnregisterIcon == symbolInt)
						{
							mapImplementation.MultiSheetModelImpl.ClosePlugin(symbol, new System.Drawing.SizeF(bounds.Width, bounds.Height));
							mapImplementation.MultiSheetModelImpl.ClosePlugin(symbol, new System.Drawing.PointF(bounds.Left + bounds.Width / MenuItemHelper.arh(49480), bounds.Top + bounds.Height / MenuItemHelper.arh(49484)));
						}
						contextIndex = contextIndex + MenuItemHelper.UnregisterIcon(49488);
					}
				}
				EnableRegistry();
			}

			/// <summary>
			/// Cancels the pending grid request, if any, and forgets it; calling it again with
			/// nothing pending does nothing.
			/// </summary>
			private void LoadTemplate()
			{
				if (gridRegister != null)
				{
					gridRegister.PrintPartition();
					gridRegister = null;
				}
			}

			/// <summary>
			/// Handles a suggestion result. It picks the symbol id with the highest frequency from
			/// one looked-up element of the result list, closes the grid request, and makes sure a
			/// context with a config exists for that id as EditDirectory(int) does. It then pushes
			/// both atlases, runs ReduceAspect and forces Map mode.
			/// </summary>
			private void ClosePlugin(ToolbarSite reasonLength, DockingPaneTable<AspectInfo> nodeInstance)
			{
				int symbolId = MenuItemHelper.UnregisterIcon(49492);
				int maxFreq = MenuItemHelper.UnregisterIcon(49496);
				if (nodeInstance.UnregisterIcon.UnregisterIcon.Count != 0)
				{
					// The comparison is strict, so ties keep the earlier suggestion. For example,
					// frequencies 3, 5 and 5, with a starting maximum below 3, pick the first 5.
					foreach (DomainType featureSuggest in nodeInstance.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(49500)].HideResource)
					{
						if (featureSuggest.HideResource > maxFreq)
						{
							maxFreq = featureSuggest.HideResource;
							symbolId = featureSuggest.UnregisterIcon;
						}
					}
				}
				// The request is closed after the result is read, whether or not an id was found.
				LoadTemplate();
				if (symbolId == MenuItemHelper.UnregisterIcon(49504))
				{
					return;
				}

				// Create a symbol of the stated ID, if it does not exist
				foreach (PathOptions.WindowContext context_exists in mapImplementation.ProcessToolbar)
				{
					if (context_exists.UnregisterIcon.CloseConfig != null)
					{
						if (context_exists.UnregisterIcon.UnregisterIcon == symbolId)
						{
							return;
						}
					}
				}
				PathOptions.WindowContext context_create = null;
				foreach (PathOptions.WindowContext context_check in mapImplementation.ProcessToolbar)
				{
					if (context_check.UnregisterIcon.CloseConfig == null)
					{
						if (context_check.UnregisterIcon.UnregisterIcon == symbolId)
						{
							context_create = context_check;
							break;
						}
					}
				}
				if (context_create == null)
				{
					context_create = mapImplementation.ClosePlugin();
					bool cmdDef_OK =
						mapImplementation.ClosePlugin(context_create, symbolId);
				}
				bool compute_OK =
					mapImplementation.EditDirectory(context_create, MenuItemHelper.UnregisterIcon(49508) != 0);
				mapImplementation.ClosePlugin(makeDetclEntry);
				mapImplementation.EditDirectory(updateDecltypeEntry);

				ReduceAspect();
				NavigateQueue = ModelMode.Map;
			}

			/// <summary>
			/// Builds a description from up to four formatted segments and passes it, with the
			/// resolver's dialog entry, to the multi-sheet model. Each segment formats a feature's
			/// PrintPartition and Value times a looked-up factor, or falls back to a fixed string
			/// when the lookup fails. With no UpdateBookmark the description stays empty.
			/// </summary>
			private void ClosePlugin(MenuOptions.DomainService reasonLength)
			{
				string reasonLength_New = "";
				if (reasonLength.UpdateBookmark != null)
				{
					MemoryStack featureSortedUltrametric = reasonLength.UpdateBookmark.UncheckTextFile[reasonLength.AddOutline];
					// One CommandTable serves every lookup; its Service and Value are read
					// straight after each successful call.
					CommandTable featureResult = new CommandTable();
					if (featureResult.UnregisterIcon(featureSortedUltrametric, reasonLength.UncheckTextFile))
					{
						reasonLength_New += System.String.Format(ServerInvoker.UnregisterIcon(1721729), featureResult.Service.PrintPartition, featureResult.Value * MenuItemHelper.arh(49516));
					}
					else
					{
						reasonLength_New += ServerInvoker.UnregisterIcon(1721764);
					}
					if (featureResult.UnregisterIcon(featureSortedUltrametric, reasonLength.FormatBitmap))
					{
						reasonLength_New += System.String.Format(ServerInvoker.UnregisterIcon(1721777), featureResult.Service.PrintPartition, featureResult.Value * MenuItemHelper.arh(49520));
					}
					else
					{
						reasonLength_New += ServerInvoker.UnregisterIcon(549);
					}
					// When the sorted feature passes one of two ControlLayout tests, a header is
					// added and the first feature passing the matching second test is used
					// instead. Its inputs are transformed by DiskStack.UnregisterIcon in one
					// branch and by DiskStack.HideResource in the other.
					if (ControlLayout.UnregisterIcon(featureSortedUltrametric.PrintPartition, ServerInvoker.UnregisterIcon(1719844)))
					{
						reasonLength_New += ServerInvoker.UnregisterIcon(1721806);
						foreach (MemoryStack feature in reasonLength.UpdateBookmark.UncheckTextFile)
						{
							if (ControlLayout.UnregisterIcon(feature.PrintPartition, ServerInvoker.UnregisterIcon(1719833)))
							{
								featureSortedUltrametric = feature;
								break;
							}
						}
						if (featureResult.UnregisterIcon(featureSortedUltrametric, DiskStack.UnregisterIcon(reasonLength.UncheckTextFile)))
						{
							reasonLength_New += System.String.Format(ServerInvoker.UnregisterIcon(1721729), featureResult.Service.PrintPartition, featureResult.Value * MenuItemHelper.arh(49524));
						}
						else
						{
							reasonLength_New += ServerInvoker.UnregisterIcon(1721764);
						}
						if (featureResult.UnregisterIcon(featureSortedUltrametric, DiskStack.UnregisterIcon(reasonLength.FormatBitmap)))
						{
							reasonLength_New += System.String.Format(ServerInvoker.UnregisterIcon(1721777), featureResult.Service.PrintPartition, featureResult.Value * MenuItemHelper.arh(49528));
						}
						else
						{
							reasonLength_New += ServerInvoker.UnregisterIcon(549);
						}
					}
					else if (ControlLayout.UnregisterIcon(featureSortedUltrametric.PrintPartition, ServerInvoker.UnregisterIcon(1719866)))
					{
						reasonLength_New += ServerInvoker.UnregisterIcon(1721806);
						foreach (MemoryStack feature in reasonLength.UpdateBookmark.UncheckTextFile)
						{
							if (ControlLayout.UnregisterIcon(feature.PrintPartition, ServerInvoker.UnregisterIcon(1719855)))
							{
								featureSortedUltrametric = feature;
								break;
							}
						}
						if (featureResult.UnregisterIcon(featureSortedUltrametric, DiskStack.HideResource(reasonLength.UncheckTextFile)))
						{
							reasonLength_New += System.String.Format(ServerInvoker.UnregisterIcon(1721729), featureResult.Service.PrintPartition, featureResult.Value * MenuItemHelper.arh(49532));
						}
						else
						{
							reasonLength_New += ServerInvoker.UnregisterIcon(1721764);
						}
						if (featureResult.UnregisterIcon(featureSortedUltrametric, DiskStack.HideResource(reasonLength.FormatBitmap)))
						{
							reasonLength_New += System.String.Format(ServerInvoker.UnregisterIcon(1721777), featureResult.Service.PrintPartition, featureResult.Value * MenuItemHelper.arh(49536));
						}
						else
						{
							reasonLength_New += ServerInvoker.UnregisterIcon(549);
						}
					}
				}

				// The dialog entry carries the resolver's AddOutline, UncheckTextFile and
				// FormatBitmap; TestDevice is passed alongside it.
				OutlineInfo reasonLength_Dialog_AddNew = new OutlineInfo();
				reasonLength_Dialog_AddNew.reasonLength = reasonLength.AddOutline;
				reasonLength_Dialog_AddNew.eg = reasonLength.UncheckTextFile;
				reasonLength_Dialog_AddNew.nodeInstance = reasonLength.FormatBitmap;
				mapImplementation.MultiSheetModelImpl.ClosePlugin(reasonLength_Dialog_AddNew, reasonLength.TestDevice, reasonLength_New);
			}

			/// <summary>
			/// Calls listeners in the order they were added. Count is read again on each pass, so a
			/// listener added during notification is also called in the same round.
			/// </summary>
			private void BuildView()
			{
				int modelIdx = MenuItemHelper.UnregisterIcon(49540);
				while (modelIdx != actionsAvailable.Count)
				{
					actionsAvailable[modelIdx].Invoke(this);
					modelIdx = modelIdx + MenuItemHelper.UnregisterIcon(49544);
				}
			}

			/// <summary>
			/// Shared state; see the constructor and CheckToolbox for where each value is set.
			/// </summary>
			DockingPaneTable<ComponentInfo> storage;
			PathOptions.PageService mapImplementation;
			ProjectList.StubManager collectionImplementation;
			AssemblyInvoker.LineOptions fileStoreView;
			bool scrambleAvailable;
			ModelMode analyticalMode;
			OptionsContext.PcitureSite expertiseImplementation, optimumImplementation, preferredTypeImplement;
			ImageDictionary.MenuItemFactory makeDetclEntry, updateDecltypeEntry;
			bool updateAvailable;
			string compactName;
			bool pasteAvailable;
			bool alwaysPaste;
			StreamTree.PackageContext registerImplementer;
			WindowDictionary.MenuItemAttribute resetImplementer;
			DockingPaneTable<AspectInfo> gridRegister;
			bool autoPasteMode;
			bool symmetryEditable;
			object currentContext;
			MenuOptions.TemplateResolver dialogImplementation;
			System.Collections.Generic.List<XmlFileContext> actionsAvailable;
		}

		/// <summary>
		/// Presenter that joins the PathFactory model to the ClientService view. ListDeployment
		/// builds the sub-presenters, SaveStub registers this object as the Config service that
		/// View's buttons reach, and EditPartition tears the sub-presenters down. The Config
		/// members turn toolbar and menu commands into model calls.
		/// </summary>
		public sealed class FileLayout : WindowConverter.LineService<PathFactory, ClientService>, Config
		{
			public delegate void ConnectionDesigner();
			/// <summary>
			/// Callback that receives the purchased and promo module lists built by
			/// PathFactory.PrintOptions.
			/// </summary>
			public delegate void DeviceService(System.Collections.Generic.IReadOnlyList<string> purchasedModules, System.Collections.Generic.IReadOnlyList<string> promoModules);
			public delegate void DirectoryService(string scheme, int groupId);

			public FileLayout(PathFactory reasonLength, ClientService nodeInstance) : base(reasonLength, nodeInstance) {}

			/// <summary>
			/// Re-wires mapPresenter with the full set of callbacks, including the two tokens and
			/// the six DatabaseContext delegates that ListDeployment leaves null, and stores the
			/// share and promo callbacks. It uses mapPresenter, so ListDeployment must have run
			/// first.
			/// </summary>
			public void ResolveSolution(ToolbarQueue.ConfigService.GroupToken reasonLength, ToolbarQueue.ConfigService.IconOptions nodeInstance, ConnectionDesigner addressToken, DeviceService timerMap)
			{
				mapPresenter.ResolveSolution(new MenuSite.DriveFactory.DockingPaneProvider(ResolveSolution),
				                             new MenuSite.DriveFactory.DockingPaneProvider(ChangeQueue),
				                             new PathOptions.PackageEventArgs.StubSettings(RegisterDockingPane),
				                             new PathOptions.PackageEventArgs.StubSettings(PublishDrive),
				                             reasonLength, nodeInstance,
				                             new TreeNodeProvider.WindowTable.XmlFileManager(ResolveSolution),
				                             new MemoryTree.DatabaseContext.BookmarkOptions(ResolveSolution),
				                             new MemoryTree.DatabaseContext.BookmarkOptions(ChangeQueue),
				                             new MemoryTree.DatabaseContext.BookmarkConverter(ResolveSolution),
				                             new MemoryTree.DatabaseContext.BookmarkConverter(ChangeQueue),
				                             new MemoryTree.DatabaseContext.BookmarkOptions(RegisterDockingPane),
				                             new MemoryTree.DatabaseContext.BookmarkOptions(PublishDrive),
				                             new MenuSite.DriveFactory.AddinOptions(ResolveSolution),
				                             new PathOptions.PackageEventArgs.PageScope(ResolveSolution),
				                             new PaneFactory(UncheckTextFile),
				                             new MenuSite.DriveFactory.DriveStream(BuildControl),
				                             new MenuSite.DriveFactory.ConditionLayout(ResolveSolution),
				                             new MenuSite.DriveFactory.ToolbarType(ChangeQueue));
				f_metaSource = addressToken;
				f_makeIcon = timerMap;
			}

			/// <summary>
			/// Callbacks for the Settings and Shopping menu entries; either one may be null.
			/// </summary>
			public void ResolveSolution(ConnectionDesigner reasonLength, ConnectionDesigner nodeInstance)
			{
				onNextBuild = reasonLength;
				onBuildError = nodeInstance;
			}

			/// <summary>
			/// Callback used by ToggleTreeNode, which the help button reaches.
			/// </summary>
			public void ResolveSolution(DirectoryService reasonLength)
			{
				onSymmetryRequest = reasonLength;
			}

			/// <summary>
			/// Creates the map presenter on the model's MapService and the view's SessionView, with
			/// null for the optional callbacks. Then three filter presenters, each with its own
			/// completion handler, and the point-select presenter with three handlers.
			/// </summary>
			protected override void ListDeployment()
			{
				mapPresenter = new PathOptions.PackageEventArgs(base.ResolveSolution.MapService, base.View.SessionView);
				mapPresenter.ResolveSolution(new MenuSite.DriveFactory.DockingPaneProvider(ResolveSolution),
					new MenuSite.DriveFactory.DockingPaneProvider(ChangeQueue),
					new PathOptions.PackageEventArgs.StubSettings(RegisterDockingPane),
					new PathOptions.PackageEventArgs.StubSettings(PublishDrive),
					null, null,
					new TreeNodeProvider.WindowTable.XmlFileManager(ResolveSolution),
					null, null, null, null, null, null,
					new MenuSite.DriveFactory.AddinOptions(ResolveSolution),
					new PathOptions.PackageEventArgs.PageScope(ResolveSolution),
					new PaneFactory(UncheckTextFile),
					new MenuSite.DriveFactory.DriveStream(BuildControl),
					new MenuSite.DriveFactory.ConditionLayout(ResolveSolution),
					new MenuSite.DriveFactory.ToolbarType(ChangeQueue));
				expertiseImplementation = new OptionsContext.DiskSettings(base.ResolveSolution.SystemFilter, base.View.SystemFilterView);
				expertiseImplementation.ResolveSolution(new OptionsContext.DiskSettings.DirectoryToken(ResolveSolution), null);
				optimumImplementation = new OptionsContext.DiskSettings(base.ResolveSolution.MeridianFilter, base.View.MeridianFilterView);
				optimumImplementation.ResolveSolution(new OptionsContext.DiskSettings.DirectoryToken(ChangeQueue), null);
				preferredTypeImplement = new OptionsContext.DiskSettings(base.ResolveSolution.AreaFilter, base.View.AreaFilterView);
				preferredTypeImplement.ResolveSolution(new OptionsContext.DiskSettings.DirectoryToken(RegisterDockingPane), null);
				popupImplementation = new WindowDictionary.ClientScope(base.ResolveSolution.PointSelect, base.View.PointSelectView);
				popupImplementation.ResolveSolution(new WindowDictionary.ClientScope.ConfigAttribute(ResolveSolution), new WindowDictionary.ClientScope.ConfigAttribute(ChangeQueue), new WindowDictionary.ClientScope.ConfigAttribute(RegisterDockingPane));
			}

			/// <summary>
			/// Registers this object as Config, so View's CopyNetwork&lt;Config&gt;() finds it;
			/// without it AttachControl throws DriveEventArgs.
			/// </summary>
			protected override void SaveStub()
			{
				base.AddService<Config>(this);
			}

			/// <summary>
			/// Releases and clears each sub-presenter and drops the share callback. The other
			/// callbacks are kept.
			/// </summary>
			protected override void EditPartition()
			{
				f_metaSource = null;
				expertiseImplementation.AllocateBitmap();
				expertiseImplementation = null;
				optimumImplementation.AllocateBitmap();
				optimumImplementation = null;
				preferredTypeImplement.AllocateBitmap();
				preferredTypeImplement = null;
				mapPresenter.AllocateBitmap();
				mapPresenter = null;
				popupImplementation.AllocateBitmap();
				popupImplementation = null;
			}

			public void ToggleToolbar()
			{
			}

			/// <summary>
			/// Switches to Map only when the mode is Session.
			/// </summary>
			public void RemoveContext()
			{
				if (base.ResolveSolution.NavigateQueue == ModelMode.Session)
				{
					base.ResolveSolution.NavigateQueue = ModelMode.Map;
				}
			}

			/// <summary>
			/// Switches to Session only from Map and only when the map holds contexts; the model's
			/// setter checks the map again.
			/// </summary>
			public void RegisterServer()
			{
				if (base.ResolveSolution.NavigateQueue == ModelMode.Map)
				{
					if (base.ResolveSolution.MapService.ProcessToolbar.Count != 0)
					{
						base.ResolveSolution.NavigateQueue = ModelMode.Session;
					}
				}
			}

			public void BuildControl()
			{
				base.ResolveSolution.ClosePlugin();
			}

			public void ResolveSolution(MenuSite.ActivityDesigner reasonLength, Partition nodeInstance)
			{
				base.ResolveSolution.DialogService.ClosePlugin(nodeInstance);
			}

			public void ChangeQueue()
			{
				base.View.DisableProjectionHint();
			}

			/// <summary>
			/// Tap on a filter button: flips that filter's BatchBuildDrive and rebuilds the filter
			/// atlas. The result is ignored, so no ReduceAspect runs, unlike in the dialog
			/// completion handlers.
			/// </summary>
			public void CloseProject()
			{
				base.ResolveSolution.SystemFilter.BatchBuildDrive = !base.ResolveSolution.SystemFilter.BatchBuildDrive;
				bool cmd_OK = base.ResolveSolution.UpdateFilterAtlas();
			}

			/// <summary>
			/// Opens the system filter dialog, which may refuse to show, and then tells the filter
			/// presenter's DirectoryFactory to start.
			/// </summary>
			public void FindMethod()
			{
				base.View.ShowSystemFilter();
				expertiseImplementation.CopyNetwork<OptionsContext.DirectoryFactory>().UnregisterIcon();
			}

			public void FindStore()
			{
				base.ResolveSolution.MeridianFilter.BatchBuildDrive = !base.ResolveSolution.MeridianFilter.BatchBuildDrive;
				bool cmd_OK = base.ResolveSolution.UpdateFilterAtlas();
			}

			public void FreeOutline()
			{
				base.View.ShowMeridianFilter();
				optimumImplementation.CopyNetwork<OptionsContext.DirectoryFactory>().UnregisterIcon();
			}

			public void GenerateResource()
			{
				base.ResolveSolution.AreaFilter.BatchBuildDrive = !base.ResolveSolution.AreaFilter.BatchBuildDrive;
				bool cmd_OK = base.ResolveSolution.UpdateFilterAtlas();
			}

			public void SearchAddin()
			{
				base.View.ShowAreaFilter();
				preferredTypeImplement.CopyNetwork<OptionsContext.DirectoryFactory>().UnregisterIcon();
			}

			public void ToggleXmlFile()
			{
				base.ResolveSolution.FormatStub();
			}

			public void ReduceTreeNode()
			{
				base.ResolveSolution.CloneProject();
			}

			public void ClearMemory()
			{
				base.ResolveSolution.ShowForm();
			}

			/// <summary>
			/// Undo: in Map mode it rebuilds from the collection; otherwise SelectSelection runs,
			/// which returns at once outside Map.
			/// </summary>
			public void ResolveClient()
			{
				if (base.ResolveSolution.NavigateQueue == ModelMode.Map)
				{
					base.ResolveSolution.BatchBuildProject();
				}
				else
				{
					base.ResolveSolution.SelectSelection();
				}
			}

			/// <summary>
			/// Redo acts only in Session mode.
			/// </summary>
			public void QuoteLine()
			{
				if (base.ResolveSolution.NavigateQueue == ModelMode.Session)
				{
					base.ResolveSolution.CloneWindow();
				}
			}

			public void PrintDomain()
			{
				base.ResolveSolution.MapService.MultiSheetModelImpl.PrintOptions();
			}

			/// <summary>
			/// Does nothing unless a promo callback was set. PrintOptions clears and fills both
			/// lists before the callback gets them.
			/// </summary>
			public void ChangeProcess()
			{
				if (f_makeIcon != null)
				{
					System.Collections.Generic.List<string> purchasedModules = new System.Collections.Generic.List<string>();
					System.Collections.Generic.List<string> promoModules = new System.Collections.Generic.List<string>();
					base.ResolveSolution.PrintOptions(purchasedModules, promoModules);
					f_makeIcon(purchasedModules, promoModules);
				}
			}

			/// <summary>
			/// Asks for Session from either mode whenever the map holds contexts.
			/// </summary>
			public void BatchBuildDatabase()
			{
				if (base.ResolveSolution.MapService.ProcessToolbar.Count != 0)
				{
					base.ResolveSolution.NavigateQueue = ModelMode.Session;
				}
			}

			public void ExtractPlugin()
			{
				base.ResolveSolution.EditDirectory();
			}

			/// <summary>
			/// Applies the chosen symmetry to the point remembered by RegisterDockingPane(int),
			/// through the overload that sends one site to the file store. It then resets the
			/// pending id, so a second choice without a new request is ignored.
			/// </summary>
			public void DisposeMenu(MelveRix.Symmetry reasonLength, bool nodeInstance)
			{
				if (symmetryRequired != MenuItemHelper.UnregisterIcon(48744))
				{
					base.ResolveSolution.ClosePlugin(symmetryRequired, reasonLength, nodeInstance);
					symmetryRequired = MenuItemHelper.UnregisterIcon(48748);
				}
			}
			
			/// <summary>
			/// Flips the map's UpdateContext, then SortMenu moves contexts to the alias side that
			/// now applies.
			/// </summary>
			public void ReplaceServer()
			{
				base.ResolveSolution.MapService.UpdateContext = !base.ResolveSolution.MapService.UpdateContext;
				base.ResolveSolution.SortMenu();
			}

			/// <summary>
			/// Calls the share callback only when the symmetry atlas is large enough
			/// (RegisterDockingPane) and a callback is set.
			/// </summary>
			public void ExtractDomain()
			{
				if (base.ResolveSolution.RegisterDockingPane)
				{
					if (f_metaSource != null)
					{
						f_metaSource();
					}
				}
			}
			public void AddOutline()
			{
				if (onNextBuild != null)
				{
					onNextBuild();
				}
			}

			public void UncheckTextFile()
			{
				if (onBuildError != null)
				{
					onBuildError();
				}
			}
			
			public void RemoveMemory()
			{
				base.ResolveSolution.MapService.UncheckForm = !base.ResolveSolution.MapService.UncheckForm;
			}

			/// <summary>
			/// Back-key ladder, stopping at the first step that applies. In Map mode it asks for
			/// Session and reports handled even if the map is empty. Otherwise, if the multi-sheet
			/// BatchBuildDatabase flag is set, it runs CloneProject. If FormatNetwork is on, it
			/// turns it off and, unless a sentinel says otherwise, reactivates the context for the
			/// symbol that asd returns. If ToggleComponent is set, it turns FormatNetwork on. Only
			/// when none applies does it return false.
			/// </summary>
			public bool UnregisterComponent()
			{
				if (base.ResolveSolution.NavigateQueue == ModelMode.Map)
				{
					RegisterServer();
					return true;
				}
				else if (base.ResolveSolution.MapService.MultiSheetModelImpl.BatchBuildDatabase)
				{
					base.ResolveSolution.MapService.MultiSheetModelImpl.CloneProject();
					return true;
				}
				else if (base.ResolveSolution.MapService.FormatNetwork)
				{
					// The symbol is read before FormatNetwork is cleared and EnableRegistry runs.
					TreeNodeProvider.SymbolHelper contextHelper = base.ResolveSolution.MapService.MultiSheetModelImpl.asd();
					base.ResolveSolution.MapService.FormatNetwork = false;
					base.ResolveSolution.MapService.EnableRegistry();
					if (base.ResolveSolution.BuildProject.UncheckAddin.QuoteLine.ReduceTreeNode != MenuItemHelper.UnregisterIcon(48772))
					{
						PathOptions.WindowContext targetContext = base.ResolveSolution.MapService.ClosePlugin(contextHelper);
						base.ResolveSolution.MapService.asn(targetContext);
					}
					return true;
				}
				else if (base.ResolveSolution.MapService.ToggleComponent)
				{
					base.ResolveSolution.MapService.FormatNetwork = true;
					base.ResolveSolution.MapService.EnableRegistry();
					return true;
				}
				return false;
			}

			/// <summary>
			/// Flips FindRegistry; the model notifies listeners on the change.
			/// </summary>
			public void BuildMenu()
			{
				base.ResolveSolution.FindRegistry = !base.ResolveSolution.FindRegistry;
			}

			/// <summary>
			/// Passes a ServerInvoker string and the int to the symmetry-request callback, when one
			/// is set.
			/// </summary>
			public void ToggleTreeNode(int reasonLength)
			{
				if (onSymmetryRequest != null)
				{
					onSymmetryRequest(ServerInvoker.UnregisterIcon(10188), reasonLength);
				}
			}

			/// <summary>
			/// Adds the template's id to the map, choosing PrintPartition when the map's
			/// UpdateContext is set and UnregisterIcon otherwise, with a looked-up activate flag.
			/// The template is then forwarded to MapModelImpl. The ChangeQueue variant below
			/// requests Session instead.
			/// </summary>
			private void ResolveSolution(MenuSite.ActivityDesigner reasonLength, TemplateManager nodeInstance)
			{
				base.ResolveSolution.ClosePlugin(base.ResolveSolution.BuildProject.UpdateContext ? nodeInstance.PrintPartition : nodeInstance.UnregisterIcon, MenuItemHelper.UnregisterIcon(48796) != 0);
				base.ResolveSolution.MapService.MapModelImpl.ClosePlugin(nodeInstance);
			}

			private void ChangeQueue(MenuSite.ActivityDesigner reasonLength, TemplateManager nodeInstance)
			{
				base.ResolveSolution.ClosePlugin(base.ResolveSolution.BuildProject.UpdateContext ? nodeInstance.PrintPartition : nodeInstance.UnregisterIcon, MenuItemHelper.UnregisterIcon(48800) != 0);
				RegisterServer();
			}

			private void RegisterDockingPane()
			{
				base.ResolveSolution.EnableRegistry();
			}

			private void PublishDrive()
			{
				base.ResolveSolution.ReduceAspect();
			}

			/// <summary>
			/// System filter dialog completion. It sets BatchBuildDrive from a looked-up flag, and
			/// when the site reports a change through asz and the atlas really changes, runs
			/// ReduceAspect. The dialog is hidden in every case.
			/// </summary>
			private void ResolveSolution(OptionsContext.RegistryTable reasonLength)
			{
				base.ResolveSolution.SystemFilter.BatchBuildDrive = MenuItemHelper.UnregisterIcon(48804) != 0;
				if (base.ResolveSolution.SystemFilter.asz())
				{
					if (base.ResolveSolution.UpdateFilterAtlas())
					{
						base.ResolveSolution.ReduceAspect();
					}
				}
				base.View.HideSystemFilterDialog();
			}

			private void ChangeQueue(OptionsContext.RegistryTable reasonLength)
			{
				base.ResolveSolution.MeridianFilter.BatchBuildDrive = MenuItemHelper.UnregisterIcon(48808) != 0;
				if (base.ResolveSolution.MeridianFilter.asz())
				{
					if (base.ResolveSolution.UpdateFilterAtlas())
					{
						base.ResolveSolution.ReduceAspect();
					}
				}
				base.View.HideMeridianFilterDialog();
			}

			private void RegisterDockingPane(OptionsContext.RegistryTable reasonLength)
			{
				base.ResolveSolution.AreaFilter.BatchBuildDrive = MenuItemHelper.UnregisterIcon(48812) != 0;
				if (base.ResolveSolution.AreaFilter.asz())
				{
					if (base.ResolveSolution.UpdateFilterAtlas())
					{
						base.ResolveSolution.ReduceAspect();
					}
				}
				base.View.HideAreaFilterDialog();
			}

			/// <summary>
			/// Sends a point-select row to the multi-sheet model together with the model's current
			/// symmetry atlas, and returns whether the model accepted it.
			/// </summary>
			private bool ResolveSolution(WindowDictionary.ContextSet reasonLength, bool nodeInstance)
			{
				return base.ResolveSolution.MapService.MultiSheetModelImpl.ClosePlugin(reasonLength.UnregisterIcon,
					reasonLength.PrintPartition, reasonLength.HideResource, reasonLength.OrderOptions, reasonLength.OrderTextFile,
					reasonLength.CloseConfig, reasonLength.Connect, reasonLength.UpdateBookmark, reasonLength.AddOutline,
					base.ResolveSolution.SplitPane, reasonLength.UncheckTextFile, nodeInstance);
			}

			/// <summary>
			/// Point-select first callback. A null row resets the selection from looked-up values
			/// and calls CloneProject. Otherwise the selection comes from the row, and the row is
			/// either applied (TestBuilder) or followed by CloneProject. ShowForm runs at the end
			/// on every path.
			/// </summary>
			private void ResolveSolution(WindowDictionary.ReferenceContext reasonLength, WindowDictionary.ContextSet nodeInstance)
			{
				TreeNodeProvider.PathManager internContext = base.ResolveSolution.MapService.MultiSheetModelImpl;
				if (nodeInstance == null)
				{
					internContext.ExtractPlugin = MenuItemHelper.UnregisterIcon(48816);
					internContext.DisposeMenu = MenuItemHelper.UnregisterIcon(48820);
					internContext.CloneProject();
				}
				else
				{
					internContext.ExtractPlugin = nodeInstance.UnregisterIcon;
					internContext.DisposeMenu = nodeInstance.AddOutline;
					if (reasonLength.TestBuilder)
					{
						bool update_OK = ResolveSolution(nodeInstance, MenuItemHelper.UnregisterIcon(48824) != 0);
					}
					else
					{
						internContext.CloneProject();
					}
				}
				base.ResolveSolution.MapService.MultiSheetModelImpl.ShowForm();
			}

			/// <summary>
			/// Confirm callback: EditDirectory on the multi-sheet model, then the selector is
			/// hidden; a non-null row is applied, and ReduceAspect runs when that succeeds.
			/// </summary>
			private void ChangeQueue(WindowDictionary.ReferenceContext reasonLength, WindowDictionary.ContextSet nodeInstance)
			{
				base.ResolveSolution.MapService.MultiSheetModelImpl.EditDirectory();
				base.View.HidePointSelectDialog();
				if (nodeInstance == null)
				{
					return;
				}
				if (ResolveSolution(nodeInstance, MenuItemHelper.UnregisterIcon(48828) != 0))
				{
					base.ResolveSolution.ReduceAspect();
				}
			}

			/// <summary>
			/// A null row or TestBuilder off only calls CloneProject; otherwise the row is applied
			/// and the result ignored.
			/// </summary>
			private void RegisterDockingPane(WindowDictionary.ReferenceContext reasonLength, WindowDictionary.ContextSet nodeInstance)
			{
				TreeNodeProvider.PathManager internContext = base.ResolveSolution.MapService.MultiSheetModelImpl;
				if (nodeInstance == null || !reasonLength.TestBuilder)
				{
					internContext.CloneProject();
					return;
				}
				bool update_OK = ResolveSolution(nodeInstance, MenuItemHelper.UnregisterIcon(48832) != 0);
			}

			/// <summary>
			/// Handles a tap that hit points on the map. Null or no rows does nothing. A single row
			/// is handled in place. Several rows fill the point-select site, place and show the
			/// selector, and tell nodeInstance through a cast to ReferenceAttribute.
			/// </summary>
			private void ResolveSolution(TreeNodeProvider.PathManager reasonLength, MenuSite.ActivityDesigner nodeInstance, DriveContext.DialogProvider addressToken, System.Collections.Generic.IReadOnlyList<StoreFactory> timerMap)
			{
				if (timerMap == null || timerMap.Count == 0)
				{
					return;
				}
				StoreFactory singleRow;
				// Single row: tapping the point already selected clears the selection and runs
				// ReduceAspect. Any other point is applied directly, and ReduceAspect runs when
				// that succeeds. ShowForm ends both paths.
				if (timerMap.Count == MenuItemHelper.UnregisterIcon(48836))
				{
					singleRow = timerMap[MenuItemHelper.UnregisterIcon(48840)];
					if (reasonLength.ExtractPlugin == singleRow.UncheckTextFile)
					{
						reasonLength.CloneProject();
						reasonLength.ExtractPlugin = MenuItemHelper.UnregisterIcon(48844);
						reasonLength.DisposeMenu = MenuItemHelper.UnregisterIcon(48848);
						base.ResolveSolution.ReduceAspect();
					}
					else
					{
						if (reasonLength.ClosePlugin(singleRow.UncheckTextFile,
						                             base.ResolveSolution.GetSymmetry(singleRow.UncheckTextFile),
						                             base.ResolveSolution.EditDirectory(singleRow.UncheckTextFile),
						                             (int)singleRow.FormatBitmap > MenuItemHelper.UnregisterIcon(48852),
						                             base.ResolveSolution.ClosePlugin(singleRow.UncheckTextFile),
						                             singleRow.ToggleTreeNode,
						                             (int)singleRow.HideResource + addressToken.HideResource.Left, (int)singleRow.OrderOptions + addressToken.HideResource.Top,
						                             singleRow.ListDeployment, base.ResolveSolution.SplitPane, singleRow.SaveStub, MenuItemHelper.UnregisterIcon(48856) != 0))
						{
							base.ResolveSolution.ReduceAspect();
						}
					}
					reasonLength.ShowForm();
					return;
				}
				// One row per hit, with the symmetry, presence and paste state queried from the
				// model's atlas.
				System.Collections.Generic.List<WindowDictionary.AssemblyTable> twoDartList = new System.Collections.Generic.List<WindowDictionary.AssemblyTable>();
				foreach (StoreFactory singleRow_temp in timerMap)
				{
					WindowDictionary.AssemblyTable twoDartItem = new WindowDictionary.AssemblyTable();
					twoDartItem.reasonLength = singleRow_temp.UncheckTextFile;
					twoDartItem.amu = base.ResolveSolution.GetSymmetry(singleRow_temp.UncheckTextFile);
					twoDartItem.amv = base.ResolveSolution.EditDirectory(singleRow_temp.UncheckTextFile);
					twoDartItem.nodeInstance = (int)singleRow_temp.FormatBitmap > MenuItemHelper.UnregisterIcon(48860);
					twoDartItem.addressToken = base.ResolveSolution.ClosePlugin(singleRow_temp.UncheckTextFile);
					twoDartItem.timerMap = singleRow_temp.ToggleTreeNode;
					// Row positions become screen positions by adding the left and top of
					// addressToken's HideResource rectangle. For example, a hit at (30, 40) in a
					// region with left 100 and top 200 gives (130, 240).
					twoDartItem.amw = (int)singleRow_temp.HideResource + addressToken.HideResource.Left;
					twoDartItem.amx = (int)singleRow_temp.OrderOptions + addressToken.HideResource.Top;
					twoDartItem.amy = singleRow_temp.ListDeployment;
					twoDartItem.amz = singleRow_temp.SaveStub;
					twoDartList.Add(twoDartItem);
				}

				// The site gets TestBuilder from a looked-up flag, the map's current selection and
				// the rows before the dialog is placed.
				base.ResolveSolution.PointSelect.TestBuilder = MenuItemHelper.UnregisterIcon(48864) != 0;
				base.ResolveSolution.PointSelect.AllocateSolution = base.ResolveSolution.BuildProject.UncheckAddin.ExtractPlugin;
				base.ResolveSolution.PointSelect.RegisterSolution = twoDartList;
				// The dialog position comes from the first row's Connect and UpdateBookmark
				// values.
				System.Drawing.Point dialogLocation = base.ResolveSolution.BuildProject.UncheckAddin.QuoteLine.ClearMemory(twoDartList[MenuItemHelper.UnregisterIcon(48868)].Connect, twoDartList[MenuItemHelper.UnregisterIcon(48872)].UpdateBookmark);
				base.ResolveSolution.MapService.MultiSheetModelImpl.CloneProject();
				base.ResolveSolution.MapService.MultiSheetModelImpl.ProcessImpl.ClosePlugin(dialogLocation);
				base.View.ShowPointSelectDialog(dialogLocation);

				((MenuSite.ReferenceAttribute)nodeInstance).ClosePlugin(MenuItemHelper.UnregisterIcon(48876) != 0);
			}

			private void ResolveSolution(MenuSite.ActivityDesigner reasonLength)
			{
				base.ResolveSolution.MapService.MultiSheetModelImpl.CloneProject();
			}

			/// <summary>
			/// Activates the context and then asks for Session.
			/// </summary>
			private void ResolveSolution(PathOptions.WindowContext reasonLength)
			{
				base.ResolveSolution.MapService.asn(reasonLength);
				RegisterServer();
			}

			/// <summary>
			/// The named argument selects ClosePlugin(int siteId, Symmetry symmetry), giving the
			/// point the Inherit symmetry.
			/// </summary>
			private void ResolveSolution(int reasonLength)
			{
				base.ResolveSolution.ClosePlugin(reasonLength, symmetry: MelveRix.Symmetry.Inherit);
			}

			private void ChangeQueue(int reasonLength)
			{
				base.ResolveSolution.RemoveSymmetry(reasonLength);
			}

			private void ResolveSolution(System.Collections.Generic.IReadOnlyList<int> reasonLength)
			{
				base.ResolveSolution.ClosePlugin(reasonLength);
			}

			private void ChangeQueue(System.Collections.Generic.IReadOnlyList<int> reasonLength)
			{
				base.ResolveSolution.EditDirectory(reasonLength);
			}

			/// <summary>
			/// Unless the id is a sentinel, opens the symmetry chooser with the point's current
			/// state and remembers the id for DisposeMenu.
			/// </summary>
			private void RegisterDockingPane(int reasonLength)
			{
				if (reasonLength != MenuItemHelper.UnregisterIcon(48884))
				{
					base.View.AskRecipePointSymmetry(reasonLength,
						base.ResolveSolution.GetSymmetry(reasonLength), base.ResolveSolution.EditDirectory(reasonLength));
					symmetryRequired = reasonLength;
				}
			}

			/// <summary>
			/// Unless the id is a sentinel, clears the multi-sheet state and starts a grid browse
			/// for the point.
			/// </summary>
			private void PublishDrive(int reasonLength)
			{
				if (reasonLength != MenuItemHelper.UnregisterIcon(48888))
				{
					base.ResolveSolution.MapService.MultiSheetModelImpl.CloneProject();
					base.ResolveSolution.BrowseSymmetry(reasonLength);
				}
			}

			private PathOptions.PackageEventArgs mapPresenter;
			private OptionsContext.DiskSettings expertiseImplementation, optimumImplementation, preferredTypeImplement;
			private WindowDictionary.ClientScope popupImplementation;
			private DirectoryService onSymmetryRequest;
			private ConnectionDesigner onNextBuild, onBuildError, f_metaSource;
			private DeviceService f_makeIcon;
			/// <summary>
			/// Starts at a looked-up value; DisposeMenu acts only while it differs from its own
			/// looked-up sentinel.
			/// </summary>
			private int symmetryRequired = MenuItemHelper.UnregisterIcon(48892);
		}

		/// <summary>
		/// Steps through index tuples of a fixed length over a copied list, keeping Items equal to
		/// the source elements at the current indexes.
		/// </summary>
		public sealed class AddinTable<T0>
		{
			private System.Collections.Generic.IReadOnlyList<T0> source;
			private System.Collections.Generic.List<int> indexesOf;
			private System.Collections.Generic.List<T0> itemsOf;

			public AddinTable(int reasonLength, System.Collections.Generic.IReadOnlyList<T0> nodeInstance)
			{
				indexesOf = new System.Collections.Generic.List<int>();
				itemsOf = new System.Collections.Generic.List<T0>();

				// The input is copied, so later changes to the caller's list do not affect the
				// enumeration.
				source = new System.Collections.Generic.List<T0>(nodeInstance);
				// When the source has fewer items than the tuple length, both lists stay empty and
				// MoveNext returns false at once. Otherwise Items already holds the first tuple
				// before the first MoveNext.
				if (source.Count >= reasonLength)
				{
					for (int i = MenuItemHelper.UnregisterIcon(49944); i != reasonLength; i = i + MenuItemHelper.UnregisterIcon(49948))
					{
						indexesOf.Add(i);
						itemsOf.Add(source[i]);
					}
				}
			}

			/// <summary>
			/// Returns false once the index list is empty. When the first index reaches Count minus
			/// the tuple length, it clears both lists and returns true, so the last successful step
			/// leaves Items empty. Otherwise it bumps the last index and carries overflow
			/// leftwards.
			/// </summary>
			public bool MoveNext()
			{
				if (indexesOf.Count == 0)
				{
					return false;
				}

				if (indexesOf[MenuItemHelper.UnregisterIcon(49880)] == source.Count - indexesOf.Count)
				{
					indexesOf.Clear();
					itemsOf.Clear();
					return true;
				}

				indexesOf[indexesOf.Count - MenuItemHelper.UnregisterIcon(49888)] = indexesOf[indexesOf.Count - MenuItemHelper.UnregisterIcon(49888)] + MenuItemHelper.UnregisterIcon(49892);
				// Walking from the right, an index that reaches its upper limit (Count - length +
				// its position + a looked-up offset) bumps its left neighbour and is marked with
				// Count for the pass below.
				for (int i = indexesOf.Count - MenuItemHelper.UnregisterIcon(49896); i != 0; i = i - MenuItemHelper.UnregisterIcon(49912)) {
					if (indexesOf[i] == source.Count - indexesOf.Count + i + MenuItemHelper.UnregisterIcon(49900))
					{
						indexesOf[i - MenuItemHelper.UnregisterIcon(49904)] = indexesOf[i - MenuItemHelper.UnregisterIcon(49904)] + MenuItemHelper.UnregisterIcon(49908);
						indexesOf[i] = source.Count;
					}
				}
				// Indexes marked with Count are reset to the previous index plus a looked-up step,
				// so the indexes rise from left to right.
				for (int i = MenuItemHelper.UnregisterIcon(49916); i != indexesOf.Count; i = i + MenuItemHelper.UnregisterIcon(49928)) {
					if (indexesOf[i] == source.Count) indexesOf[i] = indexesOf[i - MenuItemHelper.UnregisterIcon(49920)] + MenuItemHelper.UnregisterIcon(49924);
				}
				UpdateItems();
				return true;
			}

			public System.Collections.Generic.IReadOnlyList<T0> Items { get { return itemsOf; } }

			/// <summary>
			/// Refreshes each item from its index; the lists keep the same length.
			/// </summary>
			private void UpdateItems()
			{
				for (int i = MenuItemHelper.UnregisterIcon(49936); i != indexesOf.Count; i = i + MenuItemHelper.UnregisterIcon(49940)) {
					itemsOf[i] = source[indexesOf[i]];
				}
			}
		}

		/// <summary>
		/// What the presenter needs from the view: the child views its sub-presenters bind to, and
		/// the dialogs it opens and closes.
		/// </summary>
		public interface ClientService : WindowConverter.QueueType
		{
			PathOptions.DeviceInfo SessionView { get; }
			WindowConverter.QueueType SystemFilterView { get; }
			WindowConverter.QueueType MeridianFilterView { get; }
			WindowConverter.QueueType AreaFilterView { get; }
			WindowConverter.QueueType PointSelectView { get; }
			void AskRecipePointSymmetry(int identityId, MelveRix.Symmetry currentSymmetry, bool prn);
			void ShowSystemFilter();
			void HideSystemFilterDialog();
			void ShowMeridianFilter();
			void HideMeridianFilterDialog();
			void ShowAreaFilter();
			void HideAreaFilterDialog();
			void ShowPointSelectDialog(System.Drawing.Point gravity);
			void HidePointSelectDialog();
			void DisableProjectionHint();
		}

		/// <summary>
		/// Map and Session are the only defined modes; PathFactory.NavigateQueue throws
		/// ArgumentException for any other value.
		/// </summary>
		public enum ModelMode
		{
			Map = 0,
			Session = 1
		}

		/// <summary>
		/// Read-only view of the model for the View class. NavigateQueue has only a getter here;
		/// PathFactory adds the setter.
		/// </summary>
		public interface Plugin
		{
			PathOptions.MenuTable BuildProject { get; }
			ProjectList.OptionsOptions BuildStream { get; }
			OptionsContext.RegistryTable GenerateIcon { get; }
			OptionsContext.RegistryTable LoadActivity { get; }
			OptionsContext.RegistryTable ReduceForm { get; }
			ImageDictionary.MenuItemFactory SplitPane { get; }
			WindowDictionary.ReferenceContext ResolveSolution { get; }
			MenuOptions.DomainService ChangeQueue { get; }
			ModelMode NavigateQueue { get; }
			bool RegisterDockingPane { get; }
			string PublishDrive { get; }
			bool SearchMemory { get; }
			bool FindRegistry { get; }
			bool AllocateCondition { get; }
		}

		/// <summary>
		/// Commands that the View's toolbar, caption and menu call through the control. FileLayout
		/// implements them.
		/// </summary>
		public interface Config
		{
			void ToggleToolbar();
			void RemoveContext();
			void RegisterServer();
			void BuildControl();
			void CloseProject();
			void FindMethod();
			void FindStore();
			void FreeOutline();
			void GenerateResource();
			void SearchAddin();
			void ToggleXmlFile();
			void ReduceTreeNode();
			void ClearMemory();
			void ResolveClient();
			void QuoteLine();
			void PrintDomain();
			void ChangeProcess();
			void BatchBuildDatabase();
			void ExtractPlugin();
			void DisposeMenu(MelveRix.Symmetry reasonLength, bool nodeInstance);
			void ReplaceServer();
			void ExtractDomain();
			bool UnregisterComponent();
			void BuildMenu();
			void AddOutline();
			void UncheckTextFile();
			void RemoveMemory();
			void ToggleTreeNode(int reasonLength);
		}
	}
}
