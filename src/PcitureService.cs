/*
 * Android views for the option screen. MenuItemSerializer inflates the layouts, maps check boxes
 * to options through their Tag enum names, sends user changes to the model and to the attached
 * ActivityList, and redraws everything in HideResource. Two ArrayAdapters render the model's
 * combination list and set list, and forward row button taps to delegates that MenuItemSerializer
 * supplies. The updatingChecks flag stops the view's own check-box updates from being sent back to
 * the model.
 */
using System;
using System.Collections.Generic;
using MelveRix;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace jaldezo
{
    public partial class PcitureService
    {   public class AddinLoader : ArrayAdapter<DatabaseInfo>
        {   public delegate void ClientType(List<SolbenorGroupId> combi);
            private ClientType showHandler;
            private ClientType applyHandler;
            public AddinLoader(Context context, List<DatabaseInfo> items) : base(context, Resource.Layout.dialog_reference, items){}
            /// <summary>
            /// Handlers are called without null checks, so this must run before any row button is
            /// tapped.
            /// </summary>
            public void UnregisterIcon(ClientType applyHandler, ClientType showHandler)
            {   this.applyHandler = applyHandler;
                this.showHandler = showHandler;
            }
            /// <summary>
            /// Handlers are attached only when a new row view is created; a recycled view keeps its
            /// handlers, which look up the row position at tap time. The row text is the item's
            /// HTML with marker strings replaced by localized resources.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {   LinearLayout innerView = (LinearLayout)convertView;
                if (innerView == null)
                {   innerView = new LinearLayout(Context);
                    LinearLayout mainView = (LinearLayout)((LayoutInflater)Context.GetSystemService(global::Android.Content.Context.LayoutInflaterService)).Inflate(Resource.Layout.dialog_reference_item, innerView);
                    View inView = innerView.FindViewById(Resource.Id.dialog_reference_item_in);
                    // Climbs two parents from the button to the row view the AdapterView knows, so
                    // the position is correct even after the view is reused for another row.
                    inView.Click += (sender, ea) =>
                    {   View liView = (View)((View)inView.Parent).Parent;
                        int itemPosition = ((AdapterView)liView.Parent).GetPositionForView(liView);
                        showHandler(GetItem(itemPosition).reasonLength);
                    };
                    View outView = innerView.FindViewById(Resource.Id.dialog_reference_item_out);
                    outView.Click += (sender, ea) =>
                    {   View liView = (View)((View)outView.Parent).Parent;
                        int itemPosition = ((AdapterView)liView.Parent).GetPositionForView(liView);
                        applyHandler(GetItem(itemPosition).reasonLength);
                    };
                }
                // Guards the GetItem call below for an adapter with no items.
                if (Count == 0) return innerView;
                TextView tv = (TextView)innerView.FindViewById(Resource.Id.dialog_reference_item_text);
                String s = GetItem(position).ua;
                // The literals must match the markers returned by VectorType.SummarizePositions
                // exactly, or the raw marker text is displayed.
                s = s.Replace("Ты мой парус, солнца свет,", Context.Resources.GetString(Resource.String.context_deck));
                s = s.Replace("Ты мой пляж, и остров мой,", Context.Resources.GetString(Resource.String.context_bank));
                s = s.Replace("И невидимый в зное песок...", Context.Resources.GetString(Resource.String.context_limit));
                if (tv != null)
                {   tv.TextFormatted = Html.FromHtml(s);
                }
                return innerView;
            }
        }
        /// <summary>
        /// Renders option sets with three row buttons that pass the set id, its members with
        /// images, or its members alone to the matching delegate.
        /// </summary>
        public class ContextEditor : ArrayAdapter<WindowInfo>
        {   public delegate void CommandInvoker(List<SolbenorGroupId> combi);
            public delegate void FunctionSet(List<SolbenorGroupId> combi, List<int> images);
            public delegate void IconTable(SolbenorGroupId id);
            private FunctionSet showSetHandler;
            private CommandInvoker applyHandler;
            private IconTable helpHandler;
            public ContextEditor(Context context, List<WindowInfo> items) : base(context, Resource.Layout.dialog_set, items){}
            /// <summary>
            /// All three delegates are called without null checks, so they must be supplied before
            /// any tap.
            /// </summary>
            public void UnregisterIcon(CommandInvoker applyHandler, FunctionSet showSetHandler, IconTable helpHandler)
            {   this.applyHandler = applyHandler;
                this.showSetHandler = showSetHandler;
                this.helpHandler = helpHandler;
            }
            public override View GetView(int position, View convertView, ViewGroup parent)
            {   LinearLayout innerView = (LinearLayout)convertView;
                if (innerView == null)
                {   innerView = new LinearLayout(Context);
                    LinearLayout mainView = (LinearLayout)((LayoutInflater)Context.GetSystemService(global::Android.Content.Context.LayoutInflaterService)).Inflate(Resource.Layout.dialog_set_item, innerView);
                    View addView = innerView.FindViewById(Resource.Id.dialog_set_item_add);
                    // The add button passes the set's id to the help handler.
                    addView.Click += (sender, ea) =>
                    {   View liView = (View)((View)addView.Parent).Parent;
                        int itemPosition = ((AdapterView)liView.Parent).GetPositionForView(liView);
                        helpHandler(GetItem(itemPosition).ud);
                    };
                    View removeView = innerView.FindViewById(Resource.Id.dialog_set_item_remove);
                    // The remove button passes the set's members and image ids, which ShowSet uses
                    // as the page list.
                    removeView.Click += (sender, ea) =>
                    {   View liView = (View)((View)removeView.Parent).Parent;
                        int itemPosition = ((AdapterView)liView.Parent).GetPositionForView(liView);
                        showSetHandler(GetItem(itemPosition).reasonLength, GetItem(itemPosition).uc);
                    };
                    View showView = innerView.FindViewById(Resource.Id.dialog_set_item_show);
                    // The show button applies the set's members as navigation options.
                    showView.Click += (sender, ea) =>
                    {   View liView = (View)((View)showView.Parent).Parent;
                        int itemPosition = ((AdapterView)liView.Parent).GetPositionForView(liView);
                        applyHandler(GetItem(itemPosition).reasonLength);
                    };
                }
                if (Count == 0) return innerView;
                TextView tv = (TextView)innerView.FindViewById(Resource.Id.dialog_set_item_text);
                TextView nTv = (TextView)innerView.FindViewById(Resource.Id.dialog_set_item_name);
                // nTv is dereferenced here before the null check below, so the layout must contain
                // the name view.
                nTv.Ellipsize = global::Android.Text.TextUtils.TruncateAt.End;
                // ub stays null for sets whose member count has no text in UpdateSetTitles, and
                // for all sets until that method runs; such rows keep whatever text the view
                // already had.
                if (tv != null)
                {   if (GetItem(position).ub != null)
                    {   tv.TextFormatted = Html.FromHtml(GetItem(position).ub);
                    }
                }
                if (nTv != null)
                {   nTv.Text = GetItem(position).nodeInstance;
                }
                return innerView;
            }
        }
        /// <summary>
        /// One part of a combination description: the option, its positions in related selections,
        /// and the marker chosen by SummarizePositions.
        /// </summary>
        public class StoreQueue
        {   public SolbenorGroupId reasonLength;
            public List<KeyValuePair<SolbenorGroupId, String>> ty;
            public String tz;
        }
        /// <summary>
        /// One suggested combination: its options and the HTML text that AddinLoader shows.
        /// </summary>
        public class DatabaseInfo
        {   public List<SolbenorGroupId> reasonLength;
            public String ua;
            public DatabaseInfo()
            {   reasonLength = new List<SolbenorGroupId>();
            }
        }
        /// <summary>
        /// One predefined set: member options, joined member text, description, image ids and the
        /// set's own id.
        /// </summary>
        public class WindowInfo
        {   public List<SolbenorGroupId> reasonLength;
            public String ub;
            public String nodeInstance;
            public List<Int32> uc;
            public SolbenorGroupId ud;
            public WindowInfo()
            {   reasonLength = new List<SolbenorGroupId>();
                uc = new List<Int32>();
            }
        }
        public interface PageStream : WindowConverter.QueueType
        {   WindowConverter.QueueType UnregisterIcon{ get; }
        }
        /// <summary>
        /// Holds the model and the attached control. The model must be set through
        /// PrintPartition(model) before HideResource or any handler that reads it runs.
        /// </summary>
        public sealed class MenuItemSerializer : LinearLayout, PageStream, ViewSerializer, IDialogInterfaceOnKeyListener
        {   private AddinAttribute model;
            private WindowConverter.NetworkSet attachedControl;
            private AddinLoader referenceAdapter;
            private ContextEditor setAdapter;
            private MethodStream header;
            private String title;
            private LinearLayout rootLayout;
            private LinearLayout calcLayout;
            private LinearLayout balanceLayout;
            private LinearLayout circuitsLayout;
            private LinearLayout hintsLayout;
            private LinearLayout mainLayout;
            private LinearLayout noteLayout;
            private View controlButton;
            private View exportButton;
            private View dragItem;
            private View gridItem;
            private View hintsItem;
            private View settingsItem;
            private View helpItem;
            private View aboutItem;
            private View exportItem;
            private Android.App.Dialog menuDialog;
            /// <summary>
            /// Reset to false each time the menu is shown; the first Menu or Back key press arms it
            /// and the second dismisses the dialog.
            /// </summary>
            private bool menuKeyArmed;
            private Android.App.Dialog messageDialog;
            private ToolbarQueue.View toolbarView;
            /// <summary>
            /// True only while UpdateOptionChecks copies model state into the check boxes, so the
            /// CheckedChange handlers ignore those changes.
            /// </summary>
            private bool updatingChecks;
            /// <summary>
            /// Maps each tab to its icon view id; click handling and selection highlighting both
            /// use this map.
            /// </summary>
            private Dictionary<CalcTabId, int> tabIcons = new Dictionary<CalcTabId, int>();
            /// <summary>
            /// Inflates the screen, wires both adapters to the combination handlers, builds the
            /// menu and message dialogs, and binds each check box and nav item through its Tag.
            /// Tags must be SolbenorGroupId names, because every handler parses them with
            /// Enum.Parse.
            /// </summary>
            public MenuItemSerializer(Context context, PackageScope scope, MethodStream header) : base(context)
            {   this.header = header;
                title = Context.Resources.GetString(Resource.String.hints_copyright);
                LayoutParameters = new LinearLayout.LayoutParams(-1, -1);
                rootLayout = (LinearLayout)((LayoutInflater)context.GetSystemService(global::Android.Content.Context.LayoutInflaterService)).Inflate(Resource.Layout.manager, null, false);
                AddView(rootLayout);
                rootLayout.LayoutParameters = new LinearLayout.LayoutParams(-1, -1);
                mainLayout = (LinearLayout)rootLayout.FindViewById(Resource.Id.manager_main);
                calcLayout = (LinearLayout)rootLayout.FindViewById(Resource.Id.manager_calc);
                balanceLayout = (LinearLayout)rootLayout.FindViewById(Resource.Id.manager_balance);
                circuitsLayout = (LinearLayout)rootLayout.FindViewById(Resource.Id.manager_circuits);
                hintsLayout = (LinearLayout)rootLayout.FindViewById(Resource.Id.manager_hints);
                noteLayout = (LinearLayout)calcLayout.FindViewById(Resource.Id.main_note_text);
                menuDialog = new Android.App.Dialog(context, Resource.Style.dialog);
                toolbarView = new ToolbarQueue.View(context);
                toolbarView.LayoutParameters = new LinearLayout.LayoutParams(-1, -1);
                ((ViewGroup)hintsLayout).AddView(toolbarView);
                ListView av = (ListView)balanceLayout.FindViewById(Resource.Id.balance_loadings_list);
                referenceAdapter = new AddinLoader(context, new List<DatabaseInfo>());
                // Reference rows: "in" shows the combination through ShowCombination, and "out"
                // applies it through ApplyCombination.
                referenceAdapter.UnregisterIcon(ApplyCombination, ShowCombination);
                av.Adapter = referenceAdapter;
                ListView ad = (ListView)circuitsLayout.FindViewById(Resource.Id.circuits_lists_list);
                setAdapter = new ContextEditor(context, new List<WindowInfo>());
                // Set rows apply, show or request help through these three handlers.
                setAdapter.UnregisterIcon(ApplyCombination, ShowSet, ShowOptionHelp);
                ad.Adapter = setAdapter;
                LinearLayout manager = (LinearLayout) ((LayoutInflater)context.GetSystemService(global::Android.Content.Context.LayoutInflaterService)).Inflate(Resource.Layout.popup_manager, DockingPaneSerializer.reasonLength);
                menuDialog.SetContentView((View) manager);
                menuDialog.SetOnKeyListener(this);
                hintsItem = manager.FindViewById(Resource.Id.popup_manager_menu_hints);
                hintsItem.Click += OnMenuHintsClick;
                settingsItem = manager.FindViewById(Resource.Id.popup_manager_menu_settings);
                settingsItem.Click += OnMenuSettingsClick;
                helpItem = manager.FindViewById(Resource.Id.popup_manager_menu_help);
                // Help and about start disabled, so their click handlers run only if something
                // enables them later.
                helpItem.Enabled = false;
                helpItem.Click += OnMenuHelpClick;
                aboutItem = manager.FindViewById(Resource.Id.popup_manager_menu_about);
                aboutItem.Enabled = false;
                aboutItem.Click += OnMenuAboutClick;
                dragItem = manager.FindViewById(Resource.Id.popup_manager_menu_save);
                dragItem.Click += OnMenuDragClick;
                gridItem = manager.FindViewById(Resource.Id.popup_manager_menu_book);
                gridItem.Click += OnMenuGridClick;
                exportItem = manager.FindViewById(Resource.Id.popup_manager_menu_export);
                exportItem.Click += OnMenuExportClick;
                controlButton = noteLayout.FindViewById(Resource.Id.main_note_control);
                controlButton.Click += OnControlClick;
                noteLayout.FindViewById(Resource.Id.main_note_color).Click += OnClearOptionsClick;
                noteLayout.FindViewById(Resource.Id.main_note_marking).Click += OnClearNavOptionsClick;
                noteLayout.FindViewById(Resource.Id.main_note_hint).Click += OnNoteHintClick;
                messageDialog = new Android.App.Dialog(context, Resource.Style.message);
                LinearLayout message = (LinearLayout) ((LayoutInflater)context.GetSystemService(global::Android.Content.Context.LayoutInflaterService)).Inflate(Resource.Layout.dialog_message, DockingPaneSerializer.reasonLength);
                messageDialog.SetContentView(message);
                noteLayout.FindViewById(Resource.Id.main_note_form).Click += OnFormClick;
                RadioGroup placementGroup = (RadioGroup)message.FindViewById(Resource.Id.message_text);
                RegistryStream.UnregisterIcon(Context, placementGroup);
                exportButton = noteLayout.FindViewById(Resource.Id.main_note_export);
                exportButton.Click += OnNoteExportClick;
                // Each numbered button applies one predefined group from
                // AddinInvoker.reasonLength. The radio choice decides whether the selection check
                // boxes or the nav check boxes are checked, and each box that changes then updates
                // the model through its CheckedChange handler.
                message.FindViewById(Resource.Id.dialog_message_about).Click += (sender, ea) =>
                {   bool innerCheck = placementGroup.CheckedRadioButtonId == Resource.Id.note_options_inner;
                    SetOptionsChecked(AddinInvoker.reasonLength[0], innerCheck, true);
                };
                message.FindViewById(Resource.Id.dialog_message_book).Click += (sender, ea) =>
                {   bool innerCheck = placementGroup.CheckedRadioButtonId == Resource.Id.note_options_inner;
                    SetOptionsChecked(AddinInvoker.reasonLength[1], innerCheck, true);
                };
                message.FindViewById(Resource.Id.dialog_message_end).Click += (sender, ea) =>
                {   bool innerCheck = placementGroup.CheckedRadioButtonId == Resource.Id.note_options_inner;
                    SetOptionsChecked(AddinInvoker.reasonLength[2], innerCheck, true);
                };
                message.FindViewById(Resource.Id.dialog_message_radio).Click += (sender, ea) =>
                {   bool innerCheck = placementGroup.CheckedRadioButtonId == Resource.Id.note_options_inner;
                    SetOptionsChecked(AddinInvoker.reasonLength[3], innerCheck, true);
                };
                message.FindViewById(Resource.Id.dialog_message_help).Click += (sender, ea) =>
                {   bool innerCheck = placementGroup.CheckedRadioButtonId == Resource.Id.note_options_inner;
                    SetOptionsChecked(AddinInvoker.reasonLength[4], innerCheck, true);
                };
                message.FindViewById(Resource.Id.dialog_message_review).Click += (sender, ea) =>
                {   bool innerCheck = placementGroup.CheckedRadioButtonId == Resource.Id.note_options_inner;
                    SetOptionsChecked(AddinInvoker.reasonLength[5], innerCheck, true);
                };
                message.FindViewById(Resource.Id.dialog_message_next).Click += (sender, ea) =>
                {   bool innerCheck = placementGroup.CheckedRadioButtonId == Resource.Id.note_options_inner;
                    SetOptionsChecked(AddinInvoker.reasonLength[6], innerCheck, true);
                };
                message.FindViewById(Resource.Id.dialog_message_settings).Click += (sender, ea) =>
                {   bool innerCheck = placementGroup.CheckedRadioButtonId == Resource.Id.note_options_inner;
                    SetOptionsChecked(AddinInvoker.reasonLength[7], innerCheck, true);
                };
                // This button checks every predefined group plus the two symmetry options in the
                // chosen target.
                message.FindViewById(Resource.Id.dialog_message_undo).Click += (sender, ea) =>
                {   bool innerCheck = placementGroup.CheckedRadioButtonId == Resource.Id.note_options_inner;
                    foreach (List<SolbenorGroupId> items in AddinInvoker.reasonLength)
                    {   SetOptionsChecked(items, innerCheck, true);
                    }
                    SetOptionsChecked(new List<SolbenorGroupId>{SolbenorGroupId.SketchedDashSymmetry, SolbenorGroupId.OptionSymmetry}, innerCheck, true);
                };
                // This button unchecks the same options that the previous handler checks.
                message.FindViewById(Resource.Id.dialog_message_marking).Click += (sender, ea) =>
                {   bool innerCheck = placementGroup.CheckedRadioButtonId == Resource.Id.note_options_inner;
                    foreach (List<SolbenorGroupId> items in AddinInvoker.reasonLength)
                    {   SetOptionsChecked(items, innerCheck, false);
                    }
                    SetOptionsChecked(new List<SolbenorGroupId>{SolbenorGroupId.SketchedDashSymmetry, SolbenorGroupId.OptionSymmetry}, innerCheck, false);
                };
                ViewGroup optionGroups = (ViewGroup)calcLayout.FindViewById(Resource.Id.main_note_options);
                // Each row of main_note_options holds the selection check box at index 0, followed
                // by items that toggle navigation options. Every Tag must be an SolbenorGroupId name,
                // or Enum.Parse throws.
                for (int i = 0; i < optionGroups.ChildCount; ++i)
                {   ViewGroup optionRow = (ViewGroup)optionGroups.GetChildAt(i);
                    View option = optionRow.GetChildAt(0);
                    if (option is CompoundButton)
                    {   ((CompoundButton)option).CheckedChange += (sender, ea) =>
                        {   if (updatingChecks) return;
                            SolbenorGroupId optionId = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), option.Tag.ToString());
                            model.DeployXmlFile(optionId, ((CompoundButton)option).Checked);
                        };
                        RegistryStream.UnregisterIcon(Context, option);
                    }
                    for (int k = 1; k < optionRow.ChildCount; ++k)
                    {   View item = optionRow.GetChildAt(k);
                        // Tapping a row item toggles the matching nav check box based on the
                        // model's current nav list; that box's CheckedChange then calls ListMenu.
                        item.Click += (sender, ea) =>
                        {   SolbenorGroupId optionId = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), item.Tag.ToString());
                            SetNavOptionChecked(optionId, !model.RegisterServer.Contains(optionId));
                        };
                    }
                }
                ViewGroup navGroup = (ViewGroup)calcLayout.FindViewById(Resource.Id.main_note_options_titles);
                for (int i = 0; i < navGroup.ChildCount; ++i)
                {   View navOption = navGroup.GetChildAt(i);
                    if (navOption is CompoundButton)
                    {   ((CompoundButton)navOption).CheckedChange += (sender, ea) =>
                        {   if (updatingChecks) return;
                            SolbenorGroupId optionId = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), navOption.Tag.ToString());
                            model.ListMenu(optionId, ((CompoundButton)navOption).Checked);
                        };
                        RegistryStream.UnregisterIcon(Context, navOption);
                    }
                }
                // Every tab except NoTab has an icon, and each icon's click is routed to
                // OnTabIconClick.
                tabIcons[CalcTabId.Calc] = Resource.Id.main_icon_calc;
                tabIcons[CalcTabId.Balance] = Resource.Id.main_icon_balance;
                tabIcons[CalcTabId.Circuits] = Resource.Id.main_icon_circuits;
                tabIcons[CalcTabId.Hints] = Resource.Id.main_icon_hints;
                foreach (KeyValuePair<CalcTabId, int> page in tabIcons)
                {   FindViewById(page.Value).Click += OnTabIconClick;
                }
            }
            /// <summary>
            /// Accepts one control at a time. A null control throws ArgumentNullException, one
            /// without an ActivityList throws DriveEventArgs, and a second attach before
            /// DetachControl throws InvalidOperationException. If the view is already shown, the
            /// control is notified at once, as OnVisibilityChanged would do.
            /// </summary>
            public void AttachControl(WindowConverter.NetworkSet control)
            {   if (control == null)
                {   throw new ArgumentNullException();
                }
                if (control.CopyNetwork<ActivityList>() == null)
                {   throw new WindowConverter.DriveEventArgs();
                }
                if (attachedControl != null)
                {   throw new InvalidOperationException();
                }
                attachedControl = control;
                if (IsShown)
                {   attachedControl.CopyNetwork<ActivityList>().UnregisterIcon();
                }
            }
            public void DetachControl()
            {   attachedControl = null;
            }
            /// <summary>
            /// Stores the model and attaches the toolbar to its tree site; without this,
            /// HideResource and the click handlers dereference a null model.
            /// </summary>
            public void PrintPartition(AddinAttribute model)
            {   if (model == null)
                {   throw new ArgumentNullException();
                }
                this.model = model;
                toolbarView.AttachModel(model.CloseProject);
            }
            /// <summary>
            /// Detaches the toolbar and clears the model, after which handlers that read the model
            /// throw.
            /// </summary>
            public void PrintPartition()
            {   toolbarView.DetachModel();
                model = null;
            }
            public WindowConverter.QueueType UnregisterIcon
            {   get{ return toolbarView; }
            }
            public ToolbarQueue.View ToolbarView
            {   get{ return toolbarView; }
            }
            /// <summary>
            /// Redraws the whole screen from the model: check boxes, row visibility, buttons,
            /// colours, tab highlight, menu flags, the visible layout, both adapters and both
            /// titles. Flags are read from changed, while the tab and lists are read from the
            /// stored model field.
            /// </summary>
            public void HideResource(AddinAttribute changed)
            {   if (changed == null) return;
                UpdateOptionChecks();
                UpdateOptionVisibility(changed);
                OrderTextFile();
                UpdateOptionColors();
                // Only the icon of the current tab is marked selected; NoTab has no icon, so it
                // highlights none.
                foreach (KeyValuePair<CalcTabId, int> item in tabIcons)
                {   View page = FindViewById(item.Value);
                    if (item.Key == model.SelectServer)
                    {   page.Selected = true;
                    }
                    else
                    {   page.Selected = false;
                    }
                }
                dragItem.Selected = changed.EditPartition;
                gridItem.Selected = changed.AllocateBitmap;
                controlButton.Selected = changed.CopyNetwork;
                // The export menu entry appears only on the Balance tab.
                exportItem.Visibility = model.SelectServer == CalcTabId.Balance ? ViewStates.Visible : ViewStates.Gone;
                calcLayout.Visibility = model.SelectServer == CalcTabId.Calc ? ViewStates.Visible : ViewStates.Gone;
                balanceLayout.Visibility = model.SelectServer == CalcTabId.Balance ? ViewStates.Visible : ViewStates.Gone;
                circuitsLayout.Visibility = model.SelectServer == CalcTabId.Circuits ? ViewStates.Visible : ViewStates.Gone;
                hintsLayout.Visibility = model.SelectServer == CalcTabId.Hints ? ViewStates.Visible : ViewStates.Gone;
                // Adapters are cleared and refilled on every refresh, so rows always match the
                // model's current lists.
                referenceAdapter.Clear();
                referenceAdapter.AddAll(model.SelectReference);
                referenceAdapter.NotifyDataSetChanged();
                setAdapter.Clear();
                setAdapter.AddAll(model.ToggleToolbar);
                setAdapter.NotifyDataSetChanged();
                ((TextView)balanceLayout.FindViewById(Resource.Id.balance_loadings_title)).Text = model.RemoveContext;
                ((TextView)circuitsLayout.FindViewById(Resource.Id.circuits_lists_title)).Text = model.RemoveContext;
            }
            /// <summary>
            /// Refreshes the option and nav labels once titles are known; it does not touch check
            /// states or colours.
            /// </summary>
            public void OrderOptions(AddinAttribute changed)
            {   UpdateOptionTitles(Resource.Id.main_note_options);
                UpdateNavTitles(Resource.Id.main_note_options_titles);
            }
            /// <summary>
            /// Sets the tab whose icon id matches the clicked view; the model's setter rebuilds
            /// derived data and notifies listeners.
            /// </summary>
            private void OnTabIconClick(Object sender, EventArgs ea)
            {   int viewId = ((View)sender).Id;
                foreach (KeyValuePair<CalcTabId, int> item in tabIcons)
                {   if (item.Value == viewId)
                    {   model.SelectServer = item.Key;
                        return;
                    }
                }
            }
            /// <summary>
            /// Copies model state into every check box while updatingChecks is true, so the
            /// resulting CheckedChange events are ignored. Every child of the nav group must be a
            /// CompoundButton with a parseable Tag.
            /// </summary>
            private void UpdateOptionChecks()
            {   updatingChecks = true;
                ViewGroup clGroup = (ViewGroup)calcLayout.FindViewById(Resource.Id.main_note_options);
                for (int i = 0, l = clGroup.ChildCount; i != l; ++i)
                {   View option = ((ViewGroup)clGroup.GetChildAt(i)).GetChildAt(0);
                    if (option is CompoundButton)
                    {   SolbenorGroupId optionId = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), option.Tag.ToString());
                        if (model.RebuildOptions(optionId))
                        {   ((CompoundButton)option).Checked = true;
                        }
                        else
                        {   ((CompoundButton)option).Checked = false;
                        }
                    }
                }
                ViewGroup opGroup = (ViewGroup)calcLayout.FindViewById(Resource.Id.main_note_options_titles);
                for (int i = 0, l = opGroup.ChildCount; i != l; ++i)
                {   View option = opGroup.GetChildAt(i);
                    SolbenorGroupId optionId = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), option.Tag.ToString());
                    if (model.RegisterServer.Contains(optionId))
                    {   ((CompoundButton)option).Checked = true;
                    }
                    else
                    {   ((CompoundButton)option).Checked = false;
                    }
                }
                // Clearing the flag re-enables forwarding of user changes to the model.
                updatingChecks = false;
            }
            /// <summary>
            /// Checks each option's nav box, which triggers ListMenu for boxes that were unchecked;
            /// boxes already checked raise no event, so no duplicates are added. It then switches
            /// to the Calc tab.
            /// </summary>
            private void ApplyCombination(List<SolbenorGroupId> combination)
            {   foreach (SolbenorGroupId optionId in combination)
                {   SetNavOptionChecked(optionId, true);
                }
                model.SelectServer = CalcTabId.Calc;
            }
            /// <summary>
            /// Opens the dialog with the combination, the current selection title and the default
            /// page list from EditorType.reasonLength.
            /// </summary>
            private void ShowCombination(List<SolbenorGroupId> combination)
            {   if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().CloseConfig(combination, model.RemoveContext, EditorType.reasonLength);
                }
            }
            /// <summary>
            /// Uses the set's image ids as the page list, so CloseConfig skips its own page
            /// merging.
            /// </summary>
            private void ShowSet(List<SolbenorGroupId> combination, List<int> images)
            {   if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().CloseConfig(combination, model.RemoveContext, images);
                }
            }
            /// <summary>
            /// Does nothing when no control is attached; otherwise the control asks its group
            /// handler for the option's help.
            /// </summary>
            private void ShowOptionHelp(SolbenorGroupId optionId)
            {   if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().UpdateBookmark(optionId);
                }
            }
            /// <summary>
            /// Only TextViews whose Tag contains "blank" are relabelled. Such tags must still parse
            /// as SolbenorGroupId names.
            /// </summary>
            private void UpdateOptionTitles(int groupId)
            {   ViewGroup clGroup = (ViewGroup)calcLayout.FindViewById(groupId);
                for (int i = 0, l = clGroup.ChildCount; i != l; ++i)
                {   ViewGroup ciGroup = (ViewGroup)clGroup.GetChildAt(i);
                    for (int j = 0, jl = ciGroup.ChildCount; j != jl; ++j)
                    {   View cOption = ciGroup.GetChildAt(j);
                        if (cOption is TextView)
                        {   if (cOption.Tag != null)
                            {   if (cOption.Tag.ToString().Contains("blank"))
                                {   ((TextView)cOption).Text = model.DetachDialog((SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), cOption.Tag.ToString()));
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Every child of the group must be a TextView with a parseable Tag; before titles
            /// arrive, each label reads "null".
            /// </summary>
            private void UpdateNavTitles(int groupId)
            {   ViewGroup opGroup = (ViewGroup)calcLayout.FindViewById(groupId);
                for (int i = 0, l = opGroup.ChildCount; i != l; ++i)
                {   View option = opGroup.GetChildAt(i);
                    ((TextView)option).Text = model.DetachDialog((SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), option.Tag.ToString()));
                }
            }
            /// <summary>
            /// Checking a box fires its CheckedChange handler, which calls DeployXmlFile unless
            /// updatingChecks is set.
            /// </summary>
            private void SetOptionChecked(SolbenorGroupId optionId, bool isChecked)
            {   ViewGroup opGroup = (ViewGroup)calcLayout.FindViewById(Resource.Id.main_note_options);
                for (int i = 0, l = opGroup.ChildCount; i != l; ++i)
                {   View option = ((ViewGroup)opGroup.GetChildAt(i)).GetChildAt(0);
                    if ((SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), option.Tag.ToString()) == optionId)
                    {   ((CompoundButton)option).Checked = isChecked;
                    }
                }
            }
            /// <summary>
            /// Same as SetOptionChecked for the nav group, whose handler calls ListMenu.
            /// </summary>
            private void SetNavOptionChecked(SolbenorGroupId optionId, bool isChecked)
            {   ViewGroup opGroup = (ViewGroup)calcLayout.FindViewById(Resource.Id.main_note_options_titles);
                for (int i = 0, l = opGroup.ChildCount; i != l; ++i)
                {   View option = opGroup.GetChildAt(i);
                    if ((SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), option.Tag.ToString()) == optionId)
                    {   ((CompoundButton)option).Checked = isChecked;
                    }
                }
            }
            /// <summary>
            /// inner chooses the selection check boxes; otherwise the nav check boxes change.
            /// </summary>
            private void SetOptionsChecked(List<SolbenorGroupId> options, bool inner, bool isChecked)
            {   foreach(SolbenorGroupId optionId in options)
                {   if(inner)
                    {   SetOptionChecked(optionId, isChecked);
                    }
                    else
                    {   SetNavOptionChecked(optionId, isChecked);
                    }
                }
            }
            /// <summary>
            /// Colours each row by model state. For rows with more than one option selected, a
            /// "blank" item that is related but not in the nav list gets a 3-pixel outline in its
            /// option colour instead of a fill.
            /// </summary>
            private void UpdateOptionColors()
            {   ViewGroup clGroup = (ViewGroup)calcLayout.FindViewById(Resource.Id.main_note_options);
                for (int i = 0, l = clGroup.ChildCount; i != l; ++i)
                {   ViewGroup ciGroup = (ViewGroup)clGroup.GetChildAt(i);
                    SolbenorGroupId optionId = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), ciGroup.Tag.ToString());
                    // The row background is highlighted when the row's own option is selected.
                    if(model.RebuildOptions(optionId))
                    {   ciGroup.SetBackgroundColor(global::Android.Graphics.Color.ParseColor("#FFDE69"));
                    }
                    else
                    {   ciGroup.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
                    }
                    // The first child is highlighted when the model marks this row because its
                    // window contains a nav option.
                    View nmHelpText = ciGroup.GetChildAt(0);
                    if(model.CloseCondition(optionId))
                    {   nmHelpText.SetBackgroundColor(global::Android.Graphics.Color.ParseColor("#E6FF7F"));
                    }
                    else
                    {   nmHelpText.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
                    }
                    for (int j = 0, jl = ciGroup.ChildCount; j != jl; ++j)
                    {   View nmOption = ciGroup.GetChildAt(j);
                        if(nmOption is TextView)
                        {   if(nmOption.Tag != null)
                            {   if(nmOption.Tag.ToString().Contains("blank"))
                                {   SolbenorGroupId optionId0 = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), nmOption.Tag.ToString());
                                    // Navigation options take a solid fill in their colour,
                                    // whichever row they appear in.
                                    if(model.RegisterServer.Contains(optionId0))
                                    {   nmOption.SetBackgroundColor(global::Android.Graphics.Color.ParseColor(model.FormatReference(optionId0)));
                                    }
                                    else
                                    {   if(model.RebuildOptions(optionId))
                                        {   if(model.BuildControl.Contains(optionId0))
                                            {   if(model.PublishTextFile() > 1)
                                                {   global::Android.Graphics.Drawables.GradientDrawable imgBg = new global::Android.Graphics.Drawables.GradientDrawable();
                                                    // The outline is drawn only when this row's option
                                                    // is selected, the item is in the related list and
                                                    // more than one option is selected.
                                                    imgBg.SetShape(global::Android.Graphics.Drawables.ShapeType.Rectangle);
                                                    imgBg.SetStroke(3, global::Android.Graphics.Color.ParseColor(model.FormatReference(optionId0)));
                                                    imgBg.SetColor(global::Android.Graphics.Color.Transparent);
                                                    nmOption.Background = imgBg;
                                                    continue;
                                                }
                                            }
                                        }
                                        // Every other case resets the background to the shared
                                        // drawable and then makes it transparent.
                                        nmOption.Background = NetworkLayout.reasonLength;
                                        nmOption.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Row 0 is never hidden. With zoom on, other rows are hidden unless their option is
            /// selected. In each visible row, child 0 shows only with drag on and child 2 only with
            /// grid on.
            /// </summary>
            private void UpdateOptionVisibility(AddinAttribute changed)
            {   ViewGroup clGroup = (ViewGroup)calcLayout.FindViewById(Resource.Id.main_note_options);
                for (int i = 0, l = clGroup.ChildCount; i < l; ++i)
                {   ViewGroup ciGroup = (ViewGroup)clGroup.GetChildAt(i);
                    // Only rows after the first are parsed here, so row 0's Tag is not read by
                    // this method.
                    if(i > 0)
                    {   SolbenorGroupId optionId = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), ciGroup.Tag.ToString());
                        ciGroup.Visibility = (changed.CopyNetwork && !changed.RebuildOptions(optionId))?ViewStates.Gone:ViewStates.Visible;
                    }
                    // Hidden rows keep the child visibility they had before they were hidden.
                    if(ciGroup.Visibility == ViewStates.Visible)
                    {   ciGroup.GetChildAt(0).Visibility = changed.EditPartition?ViewStates.Visible:ViewStates.Gone;
                        ciGroup.GetChildAt(2).Visibility = changed.AllocateBitmap?ViewStates.Visible:ViewStates.Gone;
                    }
                }
            }
            /// <summary>
            /// Keeps the attached control informed: UnregisterIcon when the view becomes shown,
            /// PrintPartition when it is hidden.
            /// </summary>
            protected override void OnVisibilityChanged(View changedView, ViewStates visibility)
            {   base.OnVisibilityChanged(changedView, visibility);
                if( attachedControl != null )
                {   if(IsShown)
                    {   attachedControl.CopyNetwork<ActivityList>().UnregisterIcon();
                    }
                    else
                    {   attachedControl.CopyNetwork<ActivityList>().PrintPartition();
                    }
                }
            }
            /// <summary>
            /// When nothing is selected, a selected control button is turned off and the control is
            /// told so, keeping the zoom flag consistent. The button is enabled only with at least
            /// two selections.
            /// </summary>
            public void OrderTextFile()
            {   if (model.PublishTextFile() == 0)
                {   if (controlButton.Selected)
                    {   controlButton.Selected = false;
                        if (attachedControl != null)
                        {   attachedControl.CopyNetwork<ActivityList>().OrderTextFile(controlButton.Selected);
                        }
                    }
                }
                // With 0 or 1 selections, the button is disabled, so zoom cannot be turned on for
                // a single option.
                controlButton.Enabled = model.PublishTextFile() > 1;
                exportButton.Visibility = model.RemoveActivity ? ViewStates.Gone : ViewStates.Visible;
                FindViewById(tabIcons[CalcTabId.Hints]).Visibility = model.AllocateResource ? ViewStates.Visible : ViewStates.Gone;
            }
            /// <summary>
            /// The first Menu or Back key after the menu opens only arms the flag; the next one
            /// dismisses the dialog. Both key types are consumed, and other keys pass through.
            /// </summary>
            public bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e)
            {   if (keyCode == Keycode.Menu || keyCode == Keycode.Back)
                {   if (menuKeyArmed)
                    {   dialog.Dismiss();
                    }
                    // Arming happens on every press, so the key that dismisses the dialog also
                    // leaves the flag armed until the next Show.
                    menuKeyArmed = true;
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Positions the menu: for the hardware button, left in Rotation0 and Rotation180 and
            /// right otherwise, at Y 0; for the on-screen button, right and offset by the bottom
            /// dimension. Showing the menu disarms the key flag.
            /// </summary>
            public void OnActionMenuButtonClicked(bool hardwareButton, SurfaceOrientation rotation)
            {   global::Android.Views.WindowManagerLayoutParams attr = menuDialog.Window.Attributes;
                if (hardwareButton)
                {   if (rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation180)
                    {   attr.Gravity = GravityFlags.Left;
                    }
                    else if (rotation == SurfaceOrientation.Rotation90)
                    {   attr.Gravity = GravityFlags.Right;
                    }
                    else
                    {   attr.Gravity = GravityFlags.Right;
                    }
                    attr.Y = 0;
                }
                else
                {   attr.Gravity = GravityFlags.Right;
                    attr.Y = (int)Context.Resources.GetDimension(Resource.Dimension.manager_bottom_default);
                }
                menuDialog.Window.Attributes = attr;
                menuDialog.Show();
                menuKeyArmed = false;
            }
            /// <summary>
            /// Returning false leaves back handling to the caller.
            /// </summary>
            public bool OnActionBackButtonClicked()
            {   return false;
            }
            /// <summary>
            /// Always reports the button as handled, even with no control attached.
            /// </summary>
            public bool OnActionHelpButtonClicked()
            {   if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().ToggleTreeNode(0);
                }
                return true;
            }
            /// <summary>
            /// Pushes this screen's title to the header and sets two of its flags.
            /// </summary>
            public void OnTabShow()
            {   header.UnregisterIcon(title);
                header.PrintPartition(true);
                header.OrderOptions(true);
            }
            public void OnTabHide()
            {
            }
            /// <summary>
            /// Menu entries that open something dismiss the menu first; help and about do not
            /// dismiss it.
            /// </summary>
            private void OnMenuHintsClick(object sender, EventArgs ea)
            {   menuDialog.Dismiss();
                if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().AddOutline();
                }
            }
            private void OnMenuSettingsClick(object sender, EventArgs ea)
            {   menuDialog.Dismiss();
                if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().UncheckTextFile();
                }
            }
            private void OnMenuHelpClick(object sender, EventArgs ea)
            {   if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().FormatBitmap();
                }
            }
            private void OnMenuAboutClick(object sender, EventArgs ea)
            {   if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().TestDevice();
                }
            }
            private void OnMenuDragClick(object sender, EventArgs ea)
            {   menuDialog.Dismiss();
                if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().HideResource();
                }
            }
            private void OnMenuGridClick(object sender, EventArgs ea)
            {   menuDialog.Dismiss();
                if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().OrderOptions();
                }
            }
            /// <summary>
            /// Exports through the model's tree site with an empty string argument; the menu is not
            /// dismissed.
            /// </summary>
            private void OnMenuExportClick(object sender, EventArgs ea)
            {   model.CloseProject.CloneOutline("");
            }
            /// <summary>
            /// The button's selected state is the source of the zoom value the control receives.
            /// </summary>
            private void OnControlClick(object sender, EventArgs ea)
            {   controlButton.Selected = !controlButton.Selected;
                if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().OrderTextFile(controlButton.Selected);
                }
            }
            /// <summary>
            /// Unchecking each box fires its handler, so every selected option is removed from the
            /// model one by one.
            /// </summary>
            private void OnClearOptionsClick(object sender, EventArgs ea)
            {   ViewGroup clGroup = (ViewGroup)calcLayout.FindViewById(Resource.Id.main_note_options);
                for (int i = 0, l = clGroup.ChildCount; i != l; ++i)
                {   View option = ((ViewGroup)clGroup.GetChildAt(i)).GetChildAt(0);
                    ((CompoundButton)option).Checked = false;
                }
            }
            /// <summary>
            /// Same for navigation boxes, each of which calls ListMenu(…, false).
            /// </summary>
            private void OnClearNavOptionsClick(object sender, EventArgs ea)
            {   ViewGroup opGroup = (ViewGroup)calcLayout.FindViewById(Resource.Id.main_note_options_titles);
                for (int i = 0, l = opGroup.ChildCount; i != l; ++i)
                {   View option = opGroup.GetChildAt(i);
                    ((CompoundButton)option).Checked = false;
                }
            }
            /// <summary>
            /// Uses the nav list, or the related list when neither nav options nor selections
            /// exist; CloseConfig ignores an empty list.
            /// </summary>
            private void OnNoteHintClick(object sender, EventArgs ea)
            {   List<SolbenorGroupId> options = new List<SolbenorGroupId>();
                if (model.RegisterServer.Count == 0 && model.PublishTextFile() == 0)
                {   options = model.BuildControl;
                }
                else
                {   options = model.RegisterServer;
                }
                if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().CloseConfig(options, "", EditorType.reasonLength);
                }
            }
            private void OnFormClick(object sender, EventArgs ea)
            {   messageDialog.Show();
            }
            /// <summary>
            /// Sends the model's live nav list to the control's Connect.
            /// </summary>
            private void OnNoteExportClick(object sender, EventArgs ea)
            {   List<SolbenorGroupId> options = model.RegisterServer;
                if (attachedControl != null)
                {   attachedControl.CopyNetwork<ActivityList>().Connect(options);
                }
            }
        }
    }
}
