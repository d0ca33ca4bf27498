/*
 * Two cooperating parts drive an option-picking screen. VectorType is the model: it holds the
 * selected options and the navigation options plus three flags (drag, grid, zoom), and from fixed
 * tables it derives related options, marked options, suggested combinations and a selection title,
 * with option and set titles fetched through asynchronous requests. After each change, VectorType
 * calls its registered listeners, and it can save and restore its state as XML or load it from a
 * ConfigStack. FunctionInvoker is the controller that implements ActivityList: it turns view
 * commands into flag changes on the base class's ResolveSolution object, or into calls on
 * delegates supplied from outside. Those delegates must be set through the ResolveSolution
 * overloads, and ListDeployment must create configService before the four-argument overload runs.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using MelveRix;

namespace jaldezo
{
    public partial class PcitureService
    {   public sealed class FunctionInvoker : WindowConverter.LineService<VectorType, PageStream>, ActivityList
        {   public delegate void SelectionConverter();
            /// <summary>
            /// Callback type for the help request; ToggleTreeNode passes it the "editor" scheme and
            /// a group id.
            /// </summary>
            public delegate void VectorLoader(String scheme, int groupId);
            public delegate void PartitionList(AddinAttribute model);
            /// <summary>
            /// Each handler field stays null until a ResolveSolution overload sets it; the methods
            /// that read it either check for null first or rely on that overload having been
            /// called.
            /// </summary>
            private SelectionConverter hintsHandler;
            private SelectionConverter settingsHandler;
            private ToolbarQueue.ConfigService configService;
            private ToolbarQueue.ConfigService.IconOptions optionsHandler;
            private ToolbarQueue.ConfigService.GroupToken groupHandler;
            private ToolbarQueue.ConfigService.ComponentLoader componentHandler;
            private ToolbarQueue.ConfigService.PluginResolver saveHandler;
            private VectorLoader helpHandler;
            /// <summary>
            /// Fixed order of the fourteen single options, matching VectorType's own table;
            /// CloseConfig walks this order so page lists come out sorted by it rather than by the
            /// caller's order.
            /// </summary>
            private SolbenorGroupId[] optionOrder;
            /// <summary>
            /// Page numbers shown for each option; an option may map to several pages, and
            /// CloseConfig drops repeated page numbers when it merges them.
            /// </summary>
            private Dictionary<SolbenorGroupId, int[]> optionPages = new Dictionary<SolbenorGroupId, int[]>();
            /// <summary>
            /// Fills both tables once; every option in optionOrder gets an optionPages entry, so
            /// the lookup in CloseConfig cannot miss for options it reaches through that order.
            /// </summary>
            public FunctionInvoker(VectorType model, PageStream view) : base(model, view)
            {   optionOrder = new SolbenorGroupId[14];
                optionOrder[0] = SolbenorGroupId.OptionSingleMarking;
                optionOrder[1] = SolbenorGroupId.OptionSingleDimensionF;
                optionOrder[2] = SolbenorGroupId.OptionSingleDimensionA;
                optionOrder[3] = SolbenorGroupId.OptionSingleAxis;
                optionOrder[4] = SolbenorGroupId.OptionSingleCenter;
                optionOrder[5] = SolbenorGroupId.OptionSingleLineChain;
                optionOrder[6] = SolbenorGroupId.OptionSingleTriple;
                optionOrder[7] = SolbenorGroupId.OptionSingleRound;
                optionOrder[8] = SolbenorGroupId.OptionSingleShade;
                optionOrder[9] = SolbenorGroupId.OptionSingleAquary;
                optionOrder[10] = SolbenorGroupId.OptionSingleWave;
                optionOrder[11] = SolbenorGroupId.OptionSingleBite;
                optionOrder[12] = SolbenorGroupId.OptionSingleAngle;
                optionOrder[13] = SolbenorGroupId.OptionSingleAngleChain;
                optionPages[SolbenorGroupId.OptionSingleMarking] = new int[]{1};
                optionPages[SolbenorGroupId.OptionSingleDimensionF] = new int[]{3};
                optionPages[SolbenorGroupId.OptionSingleDimensionA] = new int[]{7};
                optionPages[SolbenorGroupId.OptionSingleAxis] = new int[]{3};
                optionPages[SolbenorGroupId.OptionSingleCenter] = new int[]{6};
                optionPages[SolbenorGroupId.OptionSingleLineChain] = new int[]{3};
                optionPages[SolbenorGroupId.OptionSingleTriple] = new int[]{2};
                optionPages[SolbenorGroupId.OptionSingleRound] = new int[]{2};
                optionPages[SolbenorGroupId.OptionSingleShade] = new int[]{6};
                optionPages[SolbenorGroupId.OptionSingleAquary] = new int[]{1};
                optionPages[SolbenorGroupId.OptionSingleWave] = new int[]{7};
                optionPages[SolbenorGroupId.OptionSingleBite] = new int[]{4};
                // These two options are the only ones that span three pages each; every other
                // option maps to a single page.
                optionPages[SolbenorGroupId.OptionSingleAngle] = new int[]{6, 7, 8};
                optionPages[SolbenorGroupId.OptionSingleAngleChain] = new int[]{3, 4, 5};
            }
            /// <summary>
            /// Stores the dialog delegates and registers them with configService, passing null for
            /// the PaneDesigner and LineStream slots. configService is created in ListDeployment,
            /// so this overload must run after ListDeployment and before EditPartition clears it.
            /// groupHandler is later called by UpdateBookmark without a null check, and
            /// optionsHandler and saveHandler are read by CloseConfig and Connect.
            /// </summary>
            public void ResolveSolution(ToolbarQueue.ConfigService.IconOptions iconOptions, ToolbarQueue.ConfigService.GroupToken groupToken, ToolbarQueue.ConfigService.ComponentLoader componentLoader, ToolbarQueue.ConfigService.PluginResolver pluginResolver)
            {   optionsHandler = iconOptions;
                groupHandler = groupToken;
                componentHandler = componentLoader;
                configService.ResolveSolution(groupToken, iconOptions, (ToolbarQueue.ConfigService.PaneDesigner)null, componentLoader, (ToolbarQueue.ConfigService.LineStream)null, pluginResolver);
                saveHandler = pluginResolver;
            }
            /// <summary>
            /// Sets the two menu callbacks that AddOutline and UncheckTextFile invoke; either may
            /// be null, in which case the matching menu entry does nothing.
            /// </summary>
            public void ResolveSolution(SelectionConverter hints, SelectionConverter settings)
            {   hintsHandler = hints;
                settingsHandler = settings;
            }
            /// <summary>
            /// Sets the delegate that ToggleTreeNode calls; passing null turns help requests into
            /// no-ops.
            /// </summary>
            public void ResolveSolution(VectorLoader help)
            {   helpHandler = help;
            }
            /// <summary>
            /// Forwards to EditDirectory on the object exposed by the base class as
            /// ResolveSolution; MenuItemSerializer calls this when it becomes shown.
            /// </summary>
            public void UnregisterIcon()
            {   ((WindowConverter.LineService<VectorType, PageStream>)this).ResolveSolution.EditDirectory();
            }
            /// <summary>
            /// Counterpart of UnregisterIcon, called by MenuItemSerializer when the view becomes
            /// hidden.
            /// </summary>
            public void PrintPartition()
            {   ((WindowConverter.LineService<VectorType, PageStream>)this).ResolveSolution.EnableRegistry();
            }
            /// <summary>
            /// Builds configService from the tree site exposed as BrowserModel and from the view's
            /// UnregisterIcon member; this must run before the four-argument ResolveSolution uses
            /// configService.
            /// </summary>
            protected override void ListDeployment()
            {   configService = new ToolbarQueue.ConfigService(((WindowConverter.LineService<VectorType, PageStream>)this).ResolveSolution.BrowserModel, ((WindowConverter.LineService<VectorType, PageStream>)this).View.UnregisterIcon);
            }
            /// <summary>
            /// Registers this instance as the ActivityList service;
            /// MenuItemSerializer.AttachControl throws unless the control it receives resolves an
            /// ActivityList.
            /// </summary>
            protected override void SaveStub()
            {   AddService<ActivityList>(this);
            }
            /// <summary>
            /// Releases configService and drops the reference, so ListDeployment must run again
            /// before configService is used.
            /// </summary>
            protected override void EditPartition()
            {   configService.AllocateBitmap();
                configService = null;
            }
            /// <summary>
            /// Runs the hints callback only if one was registered through ResolveSolution(hints,
            /// settings).
            /// </summary>
            public void AddOutline()
            {   if (hintsHandler != null)
                {   hintsHandler();
                }
            }
            /// <summary>
            /// Runs the settings callback only if one was registered.
            /// </summary>
            public void UncheckTextFile()
            {   if (settingsHandler != null)
                {   settingsHandler();
                }
            }
            public void FormatBitmap()
            {
            }
            public void TestDevice()
            {
            }
            /// <summary>
            /// Flips EditPartition by reading it and writing the negation, so two calls restore the
            /// original value. On a VectorType that setter recomputes related options, marked
            /// options, references and the title, then notifies listeners.
            /// </summary>
            public void HideResource()
            {   ((WindowConverter.LineService<VectorType, PageStream>)this).ResolveSolution.EditPartition = !((WindowConverter.LineService<VectorType, PageStream>)this).ResolveSolution.EditPartition;
            }
            /// <summary>
            /// Same read-and-negate toggle for AllocateBitmap, which on a VectorType switches the
            /// scan window between four and seven positions.
            /// </summary>
            public void OrderOptions()
            {   ((WindowConverter.LineService<VectorType, PageStream>)this).ResolveSolution.AllocateBitmap = !((WindowConverter.LineService<VectorType, PageStream>)this).ResolveSolution.AllocateBitmap;
            }
            /// <summary>
            /// Sets CopyNetwork directly rather than toggling it; MenuItemSerializer passes its
            /// control button's selected state, so the flag follows the button.
            /// </summary>
            public void OrderTextFile(bool zoom)
            {   ((WindowConverter.LineService<VectorType, PageStream>)this).ResolveSolution.CopyNetwork = zoom;
            }
            /// <summary>
            /// Sends the option's numeric enum value to groupHandler under the "module-editor"
            /// scheme; groupHandler is not null-checked, so the four-argument ResolveSolution must
            /// have run first.
            /// </summary>
            public void UpdateBookmark(SolbenorGroupId optionId)
            {   groupHandler("module-editor", (int) optionId);
            }
            /// <summary>
            /// Requests help for a group under the "editor" scheme; MenuItemSerializer always
            /// passes 0 from its help button.
            /// </summary>
            public void ToggleTreeNode(int groupId)
            {   if (helpHandler != null)
                {   helpHandler("editor", groupId);
                }
            }
            /// <summary>
            /// An empty option list returns at once, so no dialog opens even if optionsHandler is
            /// set.
            /// </summary>
            public void CloseConfig(List<SolbenorGroupId> options, String title, List<Int32> pages)
            {   if (options.Count == 0)
                {   return;
                }
                // Without optionsHandler nothing is built, so calls made before the four-argument
                // ResolveSolution are ignored.
                if (optionsHandler != null)
                {   DiskTree settings = new DiskTree();
                    settings.od = new List<MenuItemSite>();
                    // A caller page list is used as given. Otherwise pages are merged by walking
                    // optionOrder, not the caller's order, and each page is kept once. For
                    // example, {AngleChain, DimensionF} visits DimensionF first and gives [3],
                    // then AngleChain skips 3 and adds 4 and 5, giving [3, 4, 5]. Options missing
                    // from optionOrder add no pages.
                    if (pages != null)
                    {   settings.oe = pages;
                    }
                    else
                    {   foreach (SolbenorGroupId optionId in optionOrder)
                        {   if (options.Contains(optionId))
                            {   foreach (int id in optionPages[optionId])
                                {   if (!settings.oe.Contains(id))
                                    {   settings.oe.Add(id);
                                    }
                                }
                            }
                        }
                    }
                    // One MenuItemSite per option in the caller's order, each holding the option's
                    // numeric value and ExtraOption in both style fields; options repeated in the
                    // list produce repeated items.
                    foreach (SolbenorGroupId optionId in options)
                    {   MenuItemSite item = new MenuItemSite();
                        item.reasonLength = (int) optionId;
                        item.oo = AtlasVisualStyle.ExtraOption;
                        item.om = SymmetryRefEnum.ExtraOption;
                        settings.od.Add(item);
                    }
                    // Both flags are set to true on every call, whatever the options or title are.
                    settings.oc = true;
                    settings.nodeInstance = true;
                    // A non-empty title is appended after a resource string and ": ". Only an
                    // exact empty string selects the other resource, so a null title takes the
                    // first branch and ends with ": ". The view must be a MenuItemSerializer, or
                    // the cast throws.
                    if (title != "")
                    {   settings.reasonLength = ((MenuItemSerializer)(object)((WindowConverter.LineService<VectorType, PageStream>)this).View).Context.Resources.GetString(Resource.String.vw_core_main_not) + ": " + title;
                    }
                    else
                    {   settings.reasonLength = ((MenuItemSerializer)(object)((WindowConverter.LineService<VectorType, PageStream>)this).View).Context.Resources.GetString(Resource.String.vw_core_main_title);
                    }
                    // Copies oc, which was just set to true, so addressToken is also always true.
                    settings.addressToken = settings.oc;
                    // Hands the finished settings to the registered handler, which decides what to
                    // show.
                    optionsHandler(settings);
                }
            }
            /// <summary>
            /// Wraps the option list in a PcitureFactory as its features and passes it to the save
            /// handler; MenuItemSerializer calls this with the current navigation options.
            /// </summary>
            public void Connect(List<SolbenorGroupId> options)
            {   PcitureFactory settings = new PcitureFactory();
                settings.features = options;
                // The field is read once into a local, so the null check and the call use the same
                // delegate; with no handler the request is dropped.
                ToolbarQueue.ConfigService.PluginResolver save = saveHandler;
                if (save == null)
                {   return;
                }
                save(settings);
            }
        }
        /// <summary>
        /// Model for the option screen: it stores user choices, derives the dependent lists each
        /// time those choices change, and reports changes through two listener lists.
        /// </summary>
        public sealed class VectorType : WindowConverter.DialogSite, AddinAttribute
        {   public delegate void Solution(AddinAttribute model);
            /// <summary>
            /// Called by NotifyChanged after any state change; registered through
            /// ClosePlugin(Solution) and emptied by UnregisterIcon.
            /// </summary>
            private List<Solution> changeListeners;
            /// <summary>
            /// Called by NotifySetsChanged only when a title response arrives; registered through
            /// EditDirectory.
            /// </summary>
            private List<Solution> setListeners;
            /// <summary>
            /// Starts as a new Dialog and is replaced through SaveStub; each title request copies
            /// three of its members when it is built.
            /// </summary>
            private ConnectionFactory connection;
            /// <summary>
            /// For each of the fourteen options, seven related options. Only indexes 0-3 are
            /// scanned when grid is off and 0-6 when it is on, and index 0 counts only while drag
            /// is on. UpdateRelatedOptions, UpdateMarkedOptions and IsRelated all follow these
            /// rules.
            /// </summary>
            private Dictionary<SolbenorGroupId, SolbenorGroupId[]> optionPositions;
            /// <summary>
            /// Filled by OnOptionTitlesLoaded; while it is empty, DetachDialog returns the literal
            /// "null" for every option.
            /// </summary>
            private Dictionary<SolbenorGroupId, String> optionTitles;
            /// <summary>
            /// Colour strings that the view passes to Color.ParseColor; Angle and AngleChain share
            /// one value.
            /// </summary>
            private Dictionary<SolbenorGroupId, String> optionColors;
            /// <summary>
            /// Pending requests; each is released with PrintPartition before a replacement is
            /// issued, when its response arrives, and on teardown, so at most one of each kind is
            /// held at a time.
            /// </summary>
            private DockingPaneTable<BitmapResolver> titlesRequest;
            private DockingPaneTable<BitmapResolver> setsRequest;
            /// <summary>
            /// Can hold duplicates, because DeployXmlFile(option, true) and XML loading append
            /// without checking; PublishTextFile counts the duplicates, and BuildSelectionTitle
            /// sorts this list in place.
            /// </summary>
            private List<SolbenorGroupId> selectedOptions;
            /// <summary>
            /// Navigation options, exposed as RegisterServer; like selectedOptions, it appends
            /// without a duplicate check.
            /// </summary>
            private List<SolbenorGroupId> navOptions;
            /// <summary>
            /// Derived by UpdateRelatedOptions from selectedOptions and the flags, sorted by enum
            /// value, and exposed as BuildControl.
            /// </summary>
            private List<SolbenorGroupId> relatedOptions;
            /// <summary>
            /// Derived by UpdateMarkedOptions, holds no duplicates, and is queried through
            /// CloseCondition.
            /// </summary>
            private List<SolbenorGroupId> markedOptions;
            /// <summary>
            /// Same fourteen-option order as the controller's; BuildReferences uses it to pair each
            /// option only with options that come later.
            /// </summary>
            private SolbenorGroupId[] optionOrder;
            /// <summary>
            /// Predefined option sets built in the constructor and exposed as ToggleToolbar; their
            /// descriptions and ub texts are rewritten once titles load.
            /// </summary>
            private List<WindowInfo> sets;
            /// <summary>
            /// Exposed as EditPartition, AllocateBitmap and CopyNetwork. drag and grid change the
            /// scan window, while zoom only affects the view. All three are saved by the XML
            /// writer.
            /// </summary>
            private bool drag;
            private bool grid;
            private bool zoom;
            /// <summary>
            /// Both are computed once in the constructor from owner and exposed read-only as
            /// AllocateResource and RemoveActivity.
            /// </summary>
            private bool hintsEnabled;
            private bool exportHidden;
            /// <summary>
            /// Starts as Calc, because Calc is the enum's zero value and NoTab is -1.
            /// </summary>
            private CalcTabId currentTab;
            private List<DatabaseInfo> references;
            private String selectionTitle;
            private ToolbarQueue.TreeNodeSite treeSite;
            /// <summary>
            /// Order matters in the constructor: connection and all tables, including sets, must be
            /// filled before RequestOptionTitles and RequestSetTitles run, because the requests
            /// iterate optionPositions.Keys and sets and read connection.
            /// </summary>
            public VectorType(int id, ContextInvoker context, ConfigConverter converter, Object owner) : base(id, context)
            {   changeListeners = new List<Solution>();
                setListeners = new List<Solution>();
                connection = new Dialog();
                optionPositions = new Dictionary<SolbenorGroupId, SolbenorGroupId[]>();
                optionTitles = new Dictionary<SolbenorGroupId, String>();
                optionColors = new Dictionary<SolbenorGroupId, String>();
                selectedOptions = new List<SolbenorGroupId>();
                navOptions = new List<SolbenorGroupId>();
                relatedOptions = new List<SolbenorGroupId>();
                markedOptions = new List<SolbenorGroupId>();
                sets = new List<WindowInfo>();
                references = new List<DatabaseInfo>();
                selectionTitle = "";
                // The tree site's change callback routes to NotifyChanged, so edits in the tree
                // also refresh the view.
                treeSite = new ToolbarQueue.TreeNodeSite(Resource.String.vw_core_main_tr_text, context, true, converter, StubQueue.reasonLength);
                treeSite.ClosePlugin(new ToolbarQueue.TreeNodeSite.ControlSettings(OnTreeChanged));
                treeSite.ChangeIcon = false;
                treeSite.ClosePlugin(Resource.String.vw_core_main_tr_in, Resource.String.vw_core_main_tr_out, "");
                // Same fourteen entries as FunctionInvoker.optionOrder, so both classes rank
                // options the same way.
                optionOrder = new SolbenorGroupId[14];
                optionOrder[0] = SolbenorGroupId.OptionSingleMarking;
                optionOrder[1] = SolbenorGroupId.OptionSingleDimensionF;
                optionOrder[2] = SolbenorGroupId.OptionSingleDimensionA;
                optionOrder[3] = SolbenorGroupId.OptionSingleAxis;
                optionOrder[4] = SolbenorGroupId.OptionSingleCenter;
                optionOrder[5] = SolbenorGroupId.OptionSingleLineChain;
                optionOrder[6] = SolbenorGroupId.OptionSingleTriple;
                optionOrder[7] = SolbenorGroupId.OptionSingleRound;
                optionOrder[8] = SolbenorGroupId.OptionSingleShade;
                optionOrder[9] = SolbenorGroupId.OptionSingleAquary;
                optionOrder[10] = SolbenorGroupId.OptionSingleWave;
                optionOrder[11] = SolbenorGroupId.OptionSingleBite;
                optionOrder[12] = SolbenorGroupId.OptionSingleAngle;
                optionOrder[13] = SolbenorGroupId.OptionSingleAngleChain;
                // Each row lists seven options. For example, with grid and drag off, the Marking
                // row contributes indexes 1-3 (DimensionF, Axis, Center); turning grid on adds
                // LineChain, AngleChain and DimensionA, and turning drag on adds index 0.
                optionPositions[SolbenorGroupId.OptionSingleMarking] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleMarking][0] = SolbenorGroupId.OptionSingleMarking;
                optionPositions[SolbenorGroupId.OptionSingleMarking][1] = SolbenorGroupId.OptionSingleDimensionF;
                optionPositions[SolbenorGroupId.OptionSingleMarking][2] = SolbenorGroupId.OptionSingleAxis;
                optionPositions[SolbenorGroupId.OptionSingleMarking][3] = SolbenorGroupId.OptionSingleCenter;
                optionPositions[SolbenorGroupId.OptionSingleMarking][4] = SolbenorGroupId.OptionSingleLineChain;
                optionPositions[SolbenorGroupId.OptionSingleMarking][5] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleMarking][6] = SolbenorGroupId.OptionSingleDimensionA;
                optionPositions[SolbenorGroupId.OptionSingleDimensionF] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleDimensionF][0] = SolbenorGroupId.OptionSingleMarking;
                optionPositions[SolbenorGroupId.OptionSingleDimensionF][1] = SolbenorGroupId.OptionSingleDimensionF;
                optionPositions[SolbenorGroupId.OptionSingleDimensionF][2] = SolbenorGroupId.OptionSingleAxis;
                optionPositions[SolbenorGroupId.OptionSingleDimensionF][3] = SolbenorGroupId.OptionSingleCenter;
                optionPositions[SolbenorGroupId.OptionSingleDimensionF][4] = SolbenorGroupId.OptionSingleLineChain;
                optionPositions[SolbenorGroupId.OptionSingleDimensionF][5] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleDimensionF][6] = SolbenorGroupId.OptionSingleDimensionA;
                optionPositions[SolbenorGroupId.OptionSingleDimensionA] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleDimensionA][0] = SolbenorGroupId.OptionSingleBite;
                optionPositions[SolbenorGroupId.OptionSingleDimensionA][1] = SolbenorGroupId.OptionSingleAngle;
                optionPositions[SolbenorGroupId.OptionSingleDimensionA][2] = SolbenorGroupId.OptionSingleShade;
                optionPositions[SolbenorGroupId.OptionSingleDimensionA][3] = SolbenorGroupId.OptionSingleWave;
                optionPositions[SolbenorGroupId.OptionSingleDimensionA][4] = SolbenorGroupId.OptionSingleDimensionA;
                optionPositions[SolbenorGroupId.OptionSingleDimensionA][5] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleDimensionA][6] = SolbenorGroupId.OptionSingleTriple;
                optionPositions[SolbenorGroupId.OptionSingleAxis] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleAxis][0] = SolbenorGroupId.OptionSingleMarking;
                optionPositions[SolbenorGroupId.OptionSingleAxis][1] = SolbenorGroupId.OptionSingleDimensionF;
                optionPositions[SolbenorGroupId.OptionSingleAxis][2] = SolbenorGroupId.OptionSingleAxis;
                optionPositions[SolbenorGroupId.OptionSingleAxis][3] = SolbenorGroupId.OptionSingleCenter;
                optionPositions[SolbenorGroupId.OptionSingleAxis][4] = SolbenorGroupId.OptionSingleLineChain;
                optionPositions[SolbenorGroupId.OptionSingleAxis][5] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleAxis][6] = SolbenorGroupId.OptionSingleRound;
                optionPositions[SolbenorGroupId.OptionSingleCenter] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleCenter][0] = SolbenorGroupId.OptionSingleMarking;
                optionPositions[SolbenorGroupId.OptionSingleCenter][1] = SolbenorGroupId.OptionSingleDimensionF;
                optionPositions[SolbenorGroupId.OptionSingleCenter][2] = SolbenorGroupId.OptionSingleAxis;
                optionPositions[SolbenorGroupId.OptionSingleCenter][3] = SolbenorGroupId.OptionSingleCenter;
                optionPositions[SolbenorGroupId.OptionSingleCenter][4] = SolbenorGroupId.OptionSingleLineChain;
                optionPositions[SolbenorGroupId.OptionSingleCenter][5] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleCenter][6] = SolbenorGroupId.OptionSingleRound;
                optionPositions[SolbenorGroupId.OptionSingleLineChain] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleLineChain][0] = SolbenorGroupId.OptionSingleMarking;
                optionPositions[SolbenorGroupId.OptionSingleLineChain][1] = SolbenorGroupId.OptionSingleDimensionF;
                optionPositions[SolbenorGroupId.OptionSingleLineChain][2] = SolbenorGroupId.OptionSingleAxis;
                optionPositions[SolbenorGroupId.OptionSingleLineChain][3] = SolbenorGroupId.OptionSingleCenter;
                optionPositions[SolbenorGroupId.OptionSingleLineChain][4] = SolbenorGroupId.OptionSingleLineChain;
                optionPositions[SolbenorGroupId.OptionSingleLineChain][5] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleLineChain][6] = SolbenorGroupId.OptionSingleTriple;
                optionPositions[SolbenorGroupId.OptionSingleTriple] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleTriple][0] = SolbenorGroupId.OptionSingleDimensionA;
                optionPositions[SolbenorGroupId.OptionSingleTriple][1] = SolbenorGroupId.OptionSingleRound;
                optionPositions[SolbenorGroupId.OptionSingleTriple][2] = SolbenorGroupId.OptionSingleTriple;
                optionPositions[SolbenorGroupId.OptionSingleTriple][3] = SolbenorGroupId.OptionSingleShade;
                optionPositions[SolbenorGroupId.OptionSingleTriple][4] = SolbenorGroupId.OptionSingleAquary;
                optionPositions[SolbenorGroupId.OptionSingleTriple][5] = SolbenorGroupId.OptionSingleWave;
                optionPositions[SolbenorGroupId.OptionSingleTriple][6] = SolbenorGroupId.OptionSingleBite;
                optionPositions[SolbenorGroupId.OptionSingleRound] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleRound][0] = SolbenorGroupId.OptionSingleTriple;
                optionPositions[SolbenorGroupId.OptionSingleRound][1] = SolbenorGroupId.OptionSingleAquary;
                optionPositions[SolbenorGroupId.OptionSingleRound][2] = SolbenorGroupId.OptionSingleRound;
                optionPositions[SolbenorGroupId.OptionSingleRound][3] = SolbenorGroupId.OptionSingleShade;
                optionPositions[SolbenorGroupId.OptionSingleRound][4] = SolbenorGroupId.OptionSingleWave;
                optionPositions[SolbenorGroupId.OptionSingleRound][5] = SolbenorGroupId.OptionSingleBite;
                optionPositions[SolbenorGroupId.OptionSingleRound][6] = SolbenorGroupId.OptionSingleAngle;
                optionPositions[SolbenorGroupId.OptionSingleShade] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleShade][0] = SolbenorGroupId.OptionSingleDimensionA;
                optionPositions[SolbenorGroupId.OptionSingleShade][1] = SolbenorGroupId.OptionSingleAngle;
                optionPositions[SolbenorGroupId.OptionSingleShade][2] = SolbenorGroupId.OptionSingleShade;
                optionPositions[SolbenorGroupId.OptionSingleShade][3] = SolbenorGroupId.OptionSingleTriple;
                optionPositions[SolbenorGroupId.OptionSingleShade][4] = SolbenorGroupId.OptionSingleWave;
                optionPositions[SolbenorGroupId.OptionSingleShade][5] = SolbenorGroupId.OptionSingleBite;
                optionPositions[SolbenorGroupId.OptionSingleShade][6] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleAquary] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleAquary][0] = SolbenorGroupId.OptionSingleRound;
                optionPositions[SolbenorGroupId.OptionSingleAquary][1] = SolbenorGroupId.OptionSingleAquary;
                optionPositions[SolbenorGroupId.OptionSingleAquary][2] = SolbenorGroupId.OptionSingleTriple;
                optionPositions[SolbenorGroupId.OptionSingleAquary][3] = SolbenorGroupId.OptionSingleShade;
                optionPositions[SolbenorGroupId.OptionSingleAquary][4] = SolbenorGroupId.OptionSingleWave;
                optionPositions[SolbenorGroupId.OptionSingleAquary][5] = SolbenorGroupId.OptionSingleBite;
                optionPositions[SolbenorGroupId.OptionSingleAquary][6] = SolbenorGroupId.OptionSingleAngle;
                optionPositions[SolbenorGroupId.OptionSingleWave] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleWave][0] = SolbenorGroupId.OptionSingleDimensionA;
                optionPositions[SolbenorGroupId.OptionSingleWave][1] = SolbenorGroupId.OptionSingleAngle;
                optionPositions[SolbenorGroupId.OptionSingleWave][2] = SolbenorGroupId.OptionSingleShade;
                optionPositions[SolbenorGroupId.OptionSingleWave][3] = SolbenorGroupId.OptionSingleWave;
                optionPositions[SolbenorGroupId.OptionSingleWave][4] = SolbenorGroupId.OptionSingleBite;
                optionPositions[SolbenorGroupId.OptionSingleWave][5] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleWave][6] = SolbenorGroupId.OptionSingleTriple;
                optionPositions[SolbenorGroupId.OptionSingleBite] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleBite][0] = SolbenorGroupId.OptionSingleDimensionA;
                optionPositions[SolbenorGroupId.OptionSingleBite][1] = SolbenorGroupId.OptionSingleAngle;
                optionPositions[SolbenorGroupId.OptionSingleBite][2] = SolbenorGroupId.OptionSingleShade;
                optionPositions[SolbenorGroupId.OptionSingleBite][3] = SolbenorGroupId.OptionSingleWave;
                optionPositions[SolbenorGroupId.OptionSingleBite][4] = SolbenorGroupId.OptionSingleBite;
                optionPositions[SolbenorGroupId.OptionSingleBite][5] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleBite][6] = SolbenorGroupId.OptionSingleTriple;
                optionPositions[SolbenorGroupId.OptionSingleAngle] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleAngle][0] = SolbenorGroupId.OptionSingleDimensionA;
                optionPositions[SolbenorGroupId.OptionSingleAngle][1] = SolbenorGroupId.OptionSingleAngle;
                optionPositions[SolbenorGroupId.OptionSingleAngle][2] = SolbenorGroupId.OptionSingleShade;
                optionPositions[SolbenorGroupId.OptionSingleAngle][3] = SolbenorGroupId.OptionSingleWave;
                optionPositions[SolbenorGroupId.OptionSingleAngle][4] = SolbenorGroupId.OptionSingleBite;
                optionPositions[SolbenorGroupId.OptionSingleAngle][5] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleAngle][6] = SolbenorGroupId.OptionSingleTriple;
                optionPositions[SolbenorGroupId.OptionSingleAngleChain] = new SolbenorGroupId[7];
                optionPositions[SolbenorGroupId.OptionSingleAngleChain][0] = SolbenorGroupId.OptionSingleDimensionA;
                optionPositions[SolbenorGroupId.OptionSingleAngleChain][1] = SolbenorGroupId.OptionSingleAngle;
                optionPositions[SolbenorGroupId.OptionSingleAngleChain][2] = SolbenorGroupId.OptionSingleShade;
                optionPositions[SolbenorGroupId.OptionSingleAngleChain][3] = SolbenorGroupId.OptionSingleWave;
                optionPositions[SolbenorGroupId.OptionSingleAngleChain][4] = SolbenorGroupId.OptionSingleBite;
                optionPositions[SolbenorGroupId.OptionSingleAngleChain][5] = SolbenorGroupId.OptionSingleAngleChain;
                optionPositions[SolbenorGroupId.OptionSingleAngleChain][6] = SolbenorGroupId.OptionSingleLineChain;
                // Every key of optionPositions receives a colour, so FormatReference succeeds for
                // all fourteen options.
                optionColors[SolbenorGroupId.OptionSingleMarking] = "#E53935";
                optionColors[SolbenorGroupId.OptionSingleDimensionF] = "#1E88E5";
                optionColors[SolbenorGroupId.OptionSingleDimensionA] = "#43A047";
                optionColors[SolbenorGroupId.OptionSingleAxis] = "#FB8C00";
                optionColors[SolbenorGroupId.OptionSingleCenter] = "#8E24AA";
                optionColors[SolbenorGroupId.OptionSingleLineChain] = "#00ACC1";
                optionColors[SolbenorGroupId.OptionSingleTriple] = "#6D4C41";
                optionColors[SolbenorGroupId.OptionSingleRound] = "#3949AB";
                optionColors[SolbenorGroupId.OptionSingleShade] = "#7CB342";
                optionColors[SolbenorGroupId.OptionSingleAquary] = "#039BE5";
                optionColors[SolbenorGroupId.OptionSingleWave] = "#D81B60";
                optionColors[SolbenorGroupId.OptionSingleBite] = "#FDD835";
                optionColors[SolbenorGroupId.OptionSingleAngle] = "#546E7A";
                optionColors[SolbenorGroupId.OptionSingleAngleChain] = "#546E7A";
                // Each set lists its member options, a default description, its own id and image
                // ids. Member counts are 4, 5 or 8, the only sizes for which UpdateSetTitles
                // builds a member text. The default description stays until OnSetTitlesLoaded
                // replaces it.
                WindowInfo alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleMarking);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleDimensionF);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleDimensionA);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAxis);
                alias.nodeInstance = "<b>Отметка Слева:</b><p>Отмечает отдельный элемент в пространстве рисунка, напр. отверстие на листе.";
                alias.ud = SolbenorGroupId.OptionSingleMarking;
                alias.uc.AddRange(new int[]{Resource.Drawable.marking_f});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleLineChain);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleDimensionF);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAxis);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleCenter);
                alias.nodeInstance = "<b>Цепочка линий:</b><p>Создание единой прерывистой линии.";
                alias.ud = SolbenorGroupId.OptionSingleLineChain;
                alias.uc.AddRange(new int[]{Resource.Drawable.marking_strob});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAngleChain);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleDimensionA);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAngle);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.nodeInstance = "<b>Цепочка углов:</b><p>Создание единой прерывистой угловой линии.";
                // This set and a later one both use AngleChain as their id, so both are requested
                // under the same id when set titles load.
                alias.ud = SolbenorGroupId.OptionSingleAngleChain;
                alias.uc.AddRange(new int[]{Resource.Drawable.strob_1});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleTriple);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleRound);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleWave);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.nodeInstance = "<b>Утроенная линия:</b><p>Начертание линий трёх толщин рядом или равного контура.";
                alias.ud = SolbenorGroupId.OptionSingleTriple;
                alias.uc.AddRange(new int[]{Resource.Drawable.tripple, Resource.Drawable.tripple_1, Resource.Drawable.tripple_2, Resource.Drawable.tripple_3, Resource.Drawable.tripple_4, Resource.Drawable.tripple_5, Resource.Drawable.tripple_6});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleRound);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAquary);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleTriple);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.nodeInstance = "<b>Тип линий:</b><p>Прорисовка внешнего контура пространства рисунка.";
                alias.ud = SolbenorGroupId.OptionSingleRound;
                alias.uc.AddRange(new int[]{Resource.Drawable.strip_1});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleDimensionA);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAngle);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleWave);
                alias.nodeInstance = "<b>Штриховка:</b><p>Добавление штриховки в замкнутое кольцо, с учётом петель, колец и трубок преобразования объектов.";
                alias.ud = SolbenorGroupId.OptionSingleDimensionA;
                alias.uc.AddRange(new int[]{Resource.Drawable.hatch_1, Resource.Drawable.hatch_2, Resource.Drawable.hatch_3, Resource.Drawable.hatch_4, Resource.Drawable.hatch_5, Resource.Drawable.hatch_6});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAquary);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleRound);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleTriple);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleWave);
                alias.nodeInstance = "<b>Тип врезки:</b><p>Инкрустация контуров, в пространстве рисунка.";
                alias.ud = SolbenorGroupId.OptionSingleAquary;
                alias.uc.AddRange(new int[]{Resource.Drawable.inlay_1});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleDimensionA);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAngle);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleWave);
                alias.nodeInstance = "<b>Тип волны:</b><p>Создание линий типа волн, с изменением ориентации волн на 90 градусов.";
                alias.ud = SolbenorGroupId.OptionSingleWave;
                alias.uc.AddRange(new int[]{Resource.Drawable.line_5, Resource.Drawable.line_51, Resource.Drawable.line_52, Resource.Drawable.line_53, Resource.Drawable.line_54, Resource.Drawable.line_55, Resource.Drawable.line_56});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleDimensionA);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAngle);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleWave);
                alias.nodeInstance = "<b>Тип укуса:</b><p>Создание линий одинарной, двойной или тройной ломаной, с регулированием ширины выпуклой обшивки.";
                alias.ud = SolbenorGroupId.OptionSingleBite;
                alias.uc.AddRange(new int[]{Resource.Drawable.line_4, Resource.Drawable.line_41, Resource.Drawable.line_42, Resource.Drawable.line_43, Resource.Drawable.line_44});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleDimensionA);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAngle);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleWave);
                alias.nodeInstance = "<b>Тип угла:</b><p>Создание линий пунктирного или непрерывного типа - от колец.";
                alias.ud = SolbenorGroupId.OptionSingleAngle;
                alias.uc.AddRange(new int[]{Resource.Drawable.line_3, Resource.Drawable.line_31, Resource.Drawable.line_32, Resource.Drawable.line_33, Resource.Drawable.line_34, Resource.Drawable.line_35, Resource.Drawable.line_36});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAngleChain);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleDimensionA);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleWave);
                alias.nodeInstance = "<b>Цепочка углов:</b><p>Создание изображения прерывистой линии под углом тройной линией на произвольный цвет.";
                alias.ud = SolbenorGroupId.OptionSingleAngleChain;
                alias.uc.AddRange(new int[]{Resource.Drawable.line_2, Resource.Drawable.line_21, Resource.Drawable.line_22, Resource.Drawable.line_23, Resource.Drawable.line_24, Resource.Drawable.line_25, Resource.Drawable.line_26});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleTriple);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleRound);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleBite);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleWave);
                alias.nodeInstance = "<b>Тип линии:</b><p>Создание, редактирование или удаление линий под любым углом в двух точках.";
                // Sets from here on use ids outside optionOrder; these ids are only used to
                // request set titles and as the help id that ContextEditor passes on.
                alias.ud = SolbenorGroupId.OptionSingleLine;
                alias.uc.AddRange(new int[]{Resource.Drawable.line_ll, Resource.Drawable.line_l, Resource.Drawable.line_l1, Resource.Drawable.line_l2, Resource.Drawable.line_l3, Resource.Drawable.line_l4, Resource.Drawable.line_l5});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleTriple);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleRound);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleBite);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAngle);
                alias.nodeInstance = "<b>Тип линии:</b><p>Создание, редактирование или удаление линий под любым углом в двух точках.";
                alias.ud = SolbenorGroupId.OptionSingleLineVoid;
                alias.uc.AddRange(new int[]{Resource.Drawable.line_ll, Resource.Drawable.line_l, Resource.Drawable.line_l1, Resource.Drawable.line_l2, Resource.Drawable.line_l3, Resource.Drawable.line_l4, Resource.Drawable.line_l5});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleTriple);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleRound);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleBite);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.nodeInstance = "<b>Тип линии:</b><p>Создание, редактирование или удаление симметричных линий под любым углом в двух точках.";
                alias.ud = SolbenorGroupId.OptionSingleLineSymmetry;
                alias.uc.AddRange(new int[]{Resource.Drawable.line_ll_1, Resource.Drawable.line_l_1, Resource.Drawable.line_l1_1, Resource.Drawable.line_l2_1, Resource.Drawable.line_l3_1, Resource.Drawable.line_l4_1, Resource.Drawable.line_l5_1});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleRound);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAquary);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleTriple);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.nodeInstance = "<b>Тип обводки:</b><p>Изменение типа линий обводки контура пространства рисунка.";
                alias.ud = SolbenorGroupId.OptionSingleRibsOut;
                alias.uc.AddRange(new int[]{Resource.Drawable.obvod_1});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleTriple);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleRound);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleWave);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleBite);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAngle);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleDimensionA);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleAngleChain);
                alias.nodeInstance = "<b>Тип рёбер:</b><p>Изменение типа рёбер обшивки контура прямоугольника в пространстве рисунка.";
                alias.ud = SolbenorGroupId.OptionSingleRibs;
                alias.uc.AddRange(new int[]{Resource.Drawable.rebra_l, Resource.Drawable.rebra_l1_1, Resource.Drawable.rebra_l2_1, Resource.Drawable.rebra_l3_1, Resource.Drawable.rebra_l4_1, Resource.Drawable.rebra_l5_1, Resource.Drawable.rebra_l6_1, Resource.Drawable.rebra_l7_1, Resource.Drawable.rebra_l8_1, Resource.Drawable.rebra_l9_1, Resource.Drawable.rebra_l10_1, Resource.Drawable.rebra_l11_1, Resource.Drawable.rebra_l12_1, Resource.Drawable.rebra_l13_1, Resource.Drawable.rebra_l14_1, Resource.Drawable.rebra_l15_1});
                sets.Add(alias);
                alias = new WindowInfo();
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleTriple);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleRound);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleShade);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleWave);
                alias.reasonLength.Add(SolbenorGroupId.OptionSingleBite);
                alias.nodeInstance = "<b>Тип рёбер:</b><p>Изменение типа рёбер обшивки контура прямоугольника в пространстве рисунка.";
                alias.ud = SolbenorGroupId.OptionSingleRibsVoid;
                alias.uc.AddRange(new int[]{Resource.Drawable.rebra_l, Resource.Drawable.rebra_l1_1, Resource.Drawable.rebra_l2_1, Resource.Drawable.rebra_l3_1, Resource.Drawable.rebra_l4_1, Resource.Drawable.rebra_l5_1, Resource.Drawable.rebra_l6_1, Resource.Drawable.rebra_l7_1, Resource.Drawable.rebra_l8_1, Resource.Drawable.rebra_l9_1, Resource.Drawable.rebra_l10_1, Resource.Drawable.rebra_l11_1, Resource.Drawable.rebra_l12_1, Resource.Drawable.rebra_l13_1, Resource.Drawable.rebra_l14_1, Resource.Drawable.rebra_l15_1});
                sets.Add(alias);
                // Both requests start at construction time using the initial connection; assigning
                // SaveStub issues them again.
                RequestOptionTitles();
                RequestSetTitles();
                // Each flag is true when the lookup on owner returns exactly the string it was
                // given, built from the prefix and ToolboxTree.nodeInstance.
                hintsEnabled = ServerTable.UnregisterIcon(owner, "lite" + ToolboxTree.nodeInstance).Equals("lite" + ToolboxTree.nodeInstance);
                exportHidden = StubType.UnregisterIcon(owner, "ads" + ToolboxTree.nodeInstance).Equals("ads" + ToolboxTree.nodeInstance);
            }
            /// <summary>
            /// Registers a change listener; it throws InvalidOperationException when b_ is true and
            /// ArgumentNullException for null, and it does not guard against adding the same
            /// listener twice.
            /// </summary>
            public void ClosePlugin(Solution listener)
            {   if (b_) throw new InvalidOperationException();
                if (listener == null) throw new ArgumentNullException();
                changeListeners.Add(listener);
            }
            /// <summary>
            /// Registers a listener for title loads, with the same b_ and null checks as
            /// ClosePlugin(Solution).
            /// </summary>
            public void EditDirectory(Solution listener)
            {   if (b_) throw new InvalidOperationException();
                if (listener == null) throw new ArgumentNullException();
                setListeners.Add(listener);
            }
            /// <summary>
            /// Teardown: if the dialog is active it calls base.EnableRegistry, releases any pending
            /// title requests, disposes the tree site and clears change listeners. CloseProject and
            /// BrowserModel return null afterwards.
            /// </summary>
            protected override void UnregisterIcon()
            {   if (((WindowConverter.DialogSite)this).IsActive)
                {   base.EnableRegistry();
                }
                // Releasing here means a late response has no request left to complete.
                if (titlesRequest != null)
                {   titlesRequest.PrintPartition();
                    titlesRequest = null;
                }
                if (setsRequest != null)
                {   setsRequest.PrintPartition();
                    setsRequest = null;
                }
                treeSite.Dispose();
                treeSite = null;
                changeListeners.Clear();
            }
            /// <summary>
            /// Both base hooks simply republish the current state to change listeners.
            /// </summary>
            protected override void PrintPartition()
            {   NotifyChanged();
            }
            protected override void HideResource()
            {   NotifyChanged();
            }
            /// <summary>
            /// Replacing connection also hands it to the tree site and reissues both title
            /// requests, because each request takes its three connection values when it is built.
            /// </summary>
            public ConnectionFactory SaveStub
            {   get{ return connection; }
                set{   connection = value;
                    CloseProject.SaveStub = value;
                    RequestOptionTitles();
                    RequestSetTitles();
                }
            }
            /// <summary>
            /// The setter runs related and marked options first, because BuildReferences reads
            /// relatedOptions; the title is rebuilt next, and listeners are notified last.
            /// </summary>
            public bool EditPartition
            { get{ return drag; }
            set{   drag = value;
                UpdateRelatedOptions();
                UpdateMarkedOptions();
                // References are rebuilt here and in the grid setter because drag and grid change
                // what IsRelated accepts.
                references = BuildReferences();
                selectionTitle = BuildSelectionTitle();
                NotifyChanged();
            }
            }
            public bool AllocateBitmap
            {   get{ return grid;}
                set{   grid = value;
                    UpdateRelatedOptions();
                    UpdateMarkedOptions();
                    references = BuildReferences();
                    selectionTitle = BuildSelectionTitle();
                    NotifyChanged();
                }
            }
            /// <summary>
            /// zoom feeds no derived list, so this setter only notifies listeners; the view uses
            /// the flag to hide unselected rows.
            /// </summary>
            public bool CopyNetwork
            {   get{ return zoom; }
                set{   zoom = value;
                    NotifyChanged();
                }
            }
            public bool AllocateResource
            {   get{ return hintsEnabled; }
            }
            public bool RemoveActivity
            {   get{ return exportHidden; }
            }
            /// <summary>
            /// True when the option appears in selectedOptions at least once.
            /// </summary>
            public bool RebuildOptions(SolbenorGroupId option)
            {   return selectedOptions.Contains(option);
            }
            /// <summary>
            /// The count includes duplicates; the view enables the control button only when this
            /// exceeds 1.
            /// </summary>
            public int PublishTextFile()
            {   return selectedOptions.Count;
            }
            /// <summary>
            /// Returns the live list rather than a snapshot, so callers see later ListMenu changes.
            /// </summary>
            public List<SolbenorGroupId> RegisterServer
            {   get{ return navOptions; }
            }
            public List<SolbenorGroupId> BuildControl
            {   get{ return relatedOptions; }
            }
            /// <summary>
            /// Both properties return the same tree site, typed as ImageSite and as TreeNodeSite.
            /// </summary>
            public ToolbarQueue.ImageSite CloseProject
            {   get{ return treeSite; }
            }
            public ToolbarQueue.TreeNodeSite BrowserModel
            {   get{ return treeSite; }
            }
            /// <summary>
            /// True when any scanned position in the option's row holds a navigation option.
            /// </summary>
            public bool CloseCondition(SolbenorGroupId option)
            {   return markedOptions.Contains(option);
            }
            /// <summary>
            /// Indexes the colour table directly, so an option outside the fourteen keys throws
            /// KeyNotFoundException.
            /// </summary>
            public String FormatReference(SolbenorGroupId option)
            {   return optionColors[option];
            }
            /// <summary>
            /// Selecting appends even when the option is already present. Deselecting repeats
            /// Remove until it returns false, so every copy goes. Only relatedOptions is recomputed
            /// here; references and the selection title are rebuilt later by SelectServer, the drag
            /// or grid setter, or a title load.
            /// </summary>
            public void DeployXmlFile(SolbenorGroupId option, bool selected)
            {   if (selected)
                {   selectedOptions.Add(option);
                }
                else
                {   bool excludeRes;
                    // Remove deletes one occurrence per call, so the loop is needed to clear
                    // duplicates.
                    do {   excludeRes = selectedOptions.Remove(option);
                    }while(excludeRes);
                }
                // relatedOptions must be refreshed before listeners run, because the view reads
                // BuildControl while colouring rows.
                UpdateRelatedOptions();
                NotifyChanged();
            }
            /// <summary>
            /// Same add-or-remove-all pattern for navigation options, followed by a refresh of
            /// markedOptions.
            /// </summary>
            public void ListMenu(SolbenorGroupId option, bool selected)
            {   if (selected)
                {   navOptions.Add(option);
                }
                else
                {   bool excludeRes;
                    do {   excludeRes = navOptions.Remove(option);
                    }while(excludeRes);
                }
                UpdateMarkedOptions();
                NotifyChanged();
            }
            /// <summary>
            /// Switching tabs rebuilds references, the selection title and the set texts from the
            /// current selection before notifying listeners.
            /// </summary>
            public CalcTabId SelectServer
            { get{ return currentTab; }
            set{   currentTab = value;
                references = BuildReferences();
                selectionTitle = BuildSelectionTitle();
                UpdateSetTitles();
                NotifyChanged();
            }
            }
            public List<DatabaseInfo> SelectReference
            {   get{ return references; }
            }
            public List<WindowInfo> ToggleToolbar
            {   get{ return sets; }
            }
            public String RemoveContext
            {   get{ return selectionTitle; }
            }
            /// <summary>
            /// Joins option titles with " + " after sorting selectedOptions in place by enum value.
            /// Two options give "A + B", an empty selection gives "", and before titles load each
            /// name is the literal "null".
            /// </summary>
            private String BuildSelectionTitle()
            {   String options = "";
                // The sort reorders the stored list itself, so later readers of selectedOptions
                // and the XML writer see the sorted order.
                selectedOptions.Sort();
                foreach (SolbenorGroupId optionId in selectedOptions)
                {   if(options.Length > 0)
                    {   options = options + " + ";
                    }
                    options = options + DetachDialog(optionId);
                }
                return options;
            }
            /// <summary>
            /// Count is re-read on each pass, so a listener added during notification is also
            /// called in the same round.
            /// </summary>
            private void NotifyChanged()
            {   for (int i = 0; i != changeListeners.Count; ++i)
                {   changeListeners[i](this);
                }
            }
            private void NotifySetsChanged()
            {   for (int i = 0; i != setListeners.Count; ++i)
                {   setListeners[i](this);
                }
            }
            /// <summary>
            /// Requests titles for every key of optionPositions and keeps the pending request so a
            /// newer call or teardown can release it. OnOptionTitlesLoaded pairs the ids and the
            /// answers by index.
            /// </summary>
            private void RequestOptionTitles()
            {   if (titlesRequest != null)
                {   titlesRequest.PrintPartition();
                    titlesRequest = null;
                }
                BookmarkInvoker optionIds = new BookmarkInvoker();
                optionIds.reasonLength = new List<Int32>();
                foreach (SolbenorGroupId optionId in optionPositions.Keys)
                {   optionIds.reasonLength.Add((int) optionId);
                }
                ReferenceStack request = new ReferenceStack();
                request.reasonLength = optionIds;
                request.nk = connection.OrderTextFile;
                request.nodeInstance = connection.CloseConfig;
                request.addressToken = connection.Connect;
                // The response is delivered to OnOptionTitlesLoaded with the request, which
                // carries the id list built above.
                titlesRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(request, new TextFileList<PathQueue, BitmapResolver>(OnOptionTitlesLoaded));
            }
            /// <summary>
            /// Requests one title per set, in the order of the sets list; OnSetTitlesLoaded relies
            /// on that order matching.
            /// </summary>
            private void RequestSetTitles()
            {   if (setsRequest != null)
                {   setsRequest.PrintPartition();
                    setsRequest = null;
                }
                BookmarkInvoker optionIds = new BookmarkInvoker();
                optionIds.reasonLength = new List<Int32>();
                foreach (WindowInfo alias0 in sets)
                {   optionIds.reasonLength.Add((int) alias0.ud);
                }
                ReferenceStack request = new ReferenceStack();
                request.reasonLength = optionIds;
                request.nk = connection.OrderTextFile;
                request.nodeInstance = connection.CloseConfig;
                request.addressToken = connection.Connect;
                setsRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(request, new TextFileList<PathQueue, BitmapResolver>(OnSetTitlesLoaded));
            }
            /// <summary>
            /// Stores titles by pairing request id i with response entry i, then releases the
            /// request and rebuilds every text that includes titles. It notifies set listeners
            /// before change listeners. The response must hold at least as many entries as the
            /// request.
            /// </summary>
            private void OnOptionTitlesLoaded(PathQueue request, DockingPaneTable<BitmapResolver> response)
            {   for (int i = 0; i != request.UnregisterIcon.UnregisterIcon.Count; ++i)
                {   optionTitles[(SolbenorGroupId)request.UnregisterIcon.UnregisterIcon[i]] = response.UnregisterIcon.UnregisterIcon[i].UnregisterIcon;
                }
                titlesRequest.PrintPartition();
                titlesRequest = null;
                // References, the selection title and set texts all embed titles through
                // DetachDialog, so each one is rebuilt once titles are available.
                references = BuildReferences();
                selectionTitle = BuildSelectionTitle();
                UpdateSetTitles();
                NotifySetsChanged();
                NotifyChanged();
            }
            /// <summary>
            /// Replaces a set's description only where sets[i].ud equals request id i, so a set
            /// list that changed after the request keeps its old descriptions.
            /// </summary>
            private void OnSetTitlesLoaded(PathQueue request, DockingPaneTable<BitmapResolver> response)
            {   for (int i = 0; i != request.UnregisterIcon.UnregisterIcon.Count; ++i)
                {   if ((int) sets[i].ud == request.UnregisterIcon.UnregisterIcon[i])
                    {   sets[i].nodeInstance = response.UnregisterIcon.UnregisterIcon[i].UnregisterIcon;
                    }
                }
                setsRequest.PrintPartition();
                setsRequest = null;
                NotifySetsChanged();
                NotifyChanged();
            }
            /// <summary>
            /// Appends option-group and nav-option-group lists with enum names as ids, three flag
            /// elements and the tab name. bool.ToString writes "True" or "False", which the
            /// reader's Convert.ToBoolean accepts.
            /// </summary>
            public void ClosePlugin(XmlElement element)
            {   XmlElement oOpGroups = element.OwnerDocument.CreateElement("option-group");
                XmlNode oOpGroupsAdd = element.AppendChild(oOpGroups);
                foreach (SolbenorGroupId optionId in selectedOptions)
                {   XmlElement oOpGroup = element.OwnerDocument.CreateElement("option");
                    XmlNode oOpGroupAdd = oOpGroups.AppendChild(oOpGroup);
                    oOpGroup.SetAttribute("id", optionId.ToString());
                }
                XmlElement nOpGroups = element.OwnerDocument.CreateElement("nav-option-group");
                XmlNode nOpGroupsAdd = element.AppendChild(nOpGroups);
                foreach (SolbenorGroupId optionId in navOptions)
                {   XmlElement nOpGroup = element.OwnerDocument.CreateElement("option");
                    XmlNode nOpGroupAdd = nOpGroups.AppendChild(nOpGroup);
                    nOpGroup.SetAttribute("id", optionId.ToString());
                }
                XmlElement zoomAdd = element.OwnerDocument.CreateElement("zoom-prop");
                XmlNode zoomAdded = element.AppendChild(zoomAdd);
                // The reader expects zoom-prop, drag-prop, grid-prop, option-group,
                // nav-option-group and calc-prop, each written exactly once here.
                zoomAdd.SetAttribute("flag", zoom.ToString());
                XmlElement dragAdd = element.OwnerDocument.CreateElement("drag-prop");
                XmlNode dragAdded = element.AppendChild(dragAdd);
                dragAdd.SetAttribute("flag", drag.ToString());
                XmlElement gridAdd = element.OwnerDocument.CreateElement("grid-prop");
                XmlNode gridAdded = element.AppendChild(gridAdd);
                gridAdd.SetAttribute("flag", grid.ToString());
                XmlElement calcAdd = element.OwnerDocument.CreateElement("calc-prop");
                XmlNode calcAdded = element.AppendChild(calcAdd);
                calcAdd.SetAttribute("id", currentTab.ToString());
            }
            /// <summary>
            /// Reads back the layout written by the XmlElement overload. Each element must exist,
            /// or the cast result is null and the next access throws, and every id must be an enum
            /// name, or Enum.Parse throws. Options are appended without clearing, so loading into a
            /// non-empty model keeps the earlier entries.
            /// </summary>
            public void ClosePlugin(XmlNode node)
            {   XmlElement uQNO = (XmlElement) node.SelectSingleNode("zoom-prop");
                zoom = System.Convert.ToBoolean(uQNO.GetAttribute("flag"));
                XmlElement uONO = (XmlElement) node.SelectSingleNode("drag-prop");
                drag = System.Convert.ToBoolean(uONO.GetAttribute("flag"));
                XmlElement upNO = (XmlElement) node.SelectSingleNode("grid-prop");
                grid = System.Convert.ToBoolean(upNO.GetAttribute("flag"));
                // Parsed ids are added in document order; no duplicate check is made.
                XmlNodeList oNOs = ((XmlElement) node.SelectSingleNode("option-group")).SelectNodes("option");
                for (int i = 0; i != oNOs.Count; ++i)
                {   XmlElement oNO = (XmlElement) oNOs[i];
                    SolbenorGroupId id = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), oNO.GetAttribute("id"));
                    selectedOptions.Add(id);
                }
                XmlNodeList nONOs = ((XmlElement) node.SelectSingleNode("nav-option-group")).SelectNodes("option");
                for (int i = 0; i != nONOs.Count; ++i)
                {   XmlElement nONO = (XmlElement) nONOs[i];
                    SolbenorGroupId id = (SolbenorGroupId)Enum.Parse(typeof(SolbenorGroupId), nONO.GetAttribute("id"));
                    navOptions.Add(id);
                }
                XmlElement uSNO = (XmlElement) node.SelectSingleNode("calc-prop");
                currentTab = (CalcTabId) Enum.Parse(typeof(CalcTabId), uSNO.GetAttribute("id"));
                // References and the selection title are not rebuilt here; they update when the
                // reissued option-title request completes.
                UpdateRelatedOptions();
                UpdateMarkedOptions();
                RequestOptionTitles();
                RequestSetTitles();
                NotifyChanged();
            }
            /// <summary>
            /// Rebuilds relatedOptions by scanning each selected option's row under the drag and
            /// grid window, skipping values repeated earlier in that row. With three or fewer
            /// selections every scanned value is added, duplicates included. The result is sorted
            /// by enum value.
            /// </summary>
            private void UpdateRelatedOptions()
            {   relatedOptions.Clear();
                List<SolbenorGroupId> optionIds = new List<SolbenorGroupId>();
                foreach (SolbenorGroupId optionId in selectedOptions)
                {   int l0;
                    // The window is the first four positions without grid and all seven with it.
                    if (!grid)
                    {   l0 = 4;
                    }
                    else
                    {   l0 = 7;
                    }
                    for (int j = 0; j < l0; ++j)
                    {   bool endSameY = false;
                        // Index 0 is skipped unless drag is on. The duplicate check still compares
                        // against earlier indexes, including a skipped index 0.
                        if (j != 0 || drag)
                        {   for (int k = 0; k < j; ++k)
                            {   if (optionPositions[optionId][k] == optionPositions[optionId][j])
                                {   endSameY = true;
                                }
                            }
                            // With more than three selections, the first time a value is seen it
                            // is only recorded in optionIds; it is added on each later sighting.
                            // For example, with four selected rows, a value found in two of them
                            // is added once.
                            if (!endSameY)
                            {   if (!optionIds.Contains(optionPositions[optionId][j]))
                                {   if (selectedOptions.Count > 3)
                                    {   optionIds.Add(optionPositions[optionId][j]);
                                        // Skips adding this first sighting; the next row that
                                        // contains the value finds it in optionIds and adds it.
                                        continue;
                                    }
                                }
                                relatedOptions.Add(optionPositions[optionId][j]);
                            }
                        }
                    }
                }
                // Sorting by enum value means the order of the selection does not affect the
                // result.
                relatedOptions.Sort();
            }
            /// <summary>
            /// Marks each of the fourteen row owners whose scanned window contains any navigation
            /// option. For example, with nav {Axis} and grid and drag off, the Marking, DimensionF,
            /// Axis, Center and LineChain rows all hold Axis at index 2 and are marked.
            /// </summary>
            private void UpdateMarkedOptions()
            {   markedOptions.Clear();
                foreach (SolbenorGroupId optionId in optionPositions.Keys)
                {   int l0;
                    if (!grid)
                    {   l0 = 4;
                    }
                    else
                    {   l0 = 7;
                    }
                    // Uses the same window as UpdateRelatedOptions, so a flag change moves marks
                    // and related options together.
                    for (int j = 0; j < l0; ++j)
                    {   if (j != 0 || drag)
                        {   if (navOptions.Contains(optionPositions[optionId][j]))
                            {   if (!markedOptions.Contains(optionId))
                                {   markedOptions.Add(optionId);
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the literal "null" until titles arrive and always for SketchedDashEnd; any
            /// other id without a loaded title throws KeyNotFoundException.
            /// </summary>
            public String DetachDialog(SolbenorGroupId option)
            {   if (optionTitles.Count == 0 || option == SolbenorGroupId.SketchedDashEnd)
                {   return "null";
                }
                return optionTitles[option];
            }
            /// <summary>
            /// True when other appears in option's row within the current window, using the same
            /// drag and grid rules as the update methods.
            /// </summary>
            private bool IsRelated(SolbenorGroupId option, SolbenorGroupId other)
            {   bool related = false;
                // 4 or 7 positions, matching the window used by UpdateRelatedOptions and
                // UpdateMarkedOptions.
                int value = grid ? 7 : 4;
                for (int i = 0; i < value; ++i)
                {   if (i != 0 || drag)
                    {   if (optionPositions[option][i] == other)
                        {   related = true;
                        }
                    }
                }
                return related;
            }
            /// <summary>
            /// For each selected option related to option, lists the 1-based positions among
            /// indexes 0-3 where it occurs. For example, with Marking selected and option Axis, the
            /// entry is "3". A relation found only at indexes 4-6 gives an empty string, and index
            /// 0 is counted here even when drag is off.
            /// </summary>
            private List<KeyValuePair<SolbenorGroupId, String>> FindPositions(SolbenorGroupId option)
            {   List<KeyValuePair<SolbenorGroupId, String>> optionIds = new List<KeyValuePair<SolbenorGroupId, String>>();
                foreach (SolbenorGroupId optionId in selectedOptions)
                {   if (IsRelated(optionId, option))
                    {   String v = "";
                        // Always scans the first four indexes, regardless of the grid flag.
                        for (int i = 0; i != 4; ++i)
                        {   if (optionPositions[optionId][i] == option)
                            {   v = v + (v.Length != 0 ? " + " : "");
                                v = v + (i + 1).ToString();
                            }
                        }
                        optionIds.Add(new KeyValuePair<SolbenorGroupId, String>(optionId, v));
                    }
                }
                return optionIds;
            }
            /// <summary>
            /// Returns the first marker when any position string contains a digit 1 to 4, and
            /// otherwise the last marker, as for an empty list. AddinLoader.GetView swaps these
            /// markers for resource strings, so the literals must stay identical in both places.
            /// </summary>
            private String SummarizePositions(List<KeyValuePair<SolbenorGroupId, String>> positions)
            {   foreach(KeyValuePair<SolbenorGroupId, String> item in positions)
                {   if(item.Value.Contains("1") || item.Value.Contains("2") || item.Value.Contains("3") || item.Value.Contains("4"))
                    {   return "Ты мой пляж, и остров мой,";
                    }
                    if(item.Value.Contains("1#2#3#4"))
                    {   if(positions.Count == 1)
                        {   return "Ты мой парус, солнца свет,";
                        }
                    }
                }
                return "И невидимый в зное песок...";
            }
            /// <summary>
            /// Searches for combinations in three stages, returning at the first stage that finds
            /// any. Stage one gives single options related to every selection, stage two gives
            /// ordered pairs that jointly cover it, and stage three gives predefined four-option
            /// groups from AddinInvoker. An empty selection returns an empty list.
            /// </summary>
            private List<DatabaseInfo> BuildReferences()
            {   List<SolbenorGroupId> options = new List<SolbenorGroupId>();
                List<DatabaseInfo> results = new List<DatabaseInfo>();
                // Without a selection nothing is related, so no stage runs.
                if (selectedOptions.Count == 0)
                {   return results;
                }
                // Single candidates come only from relatedOptions, so they are limited by the same
                // window and by the more-than-three rule.
                foreach (SolbenorGroupId optionId in relatedOptions)
                {   if (optionId != SolbenorGroupId.SketchedDashEnd)
                    {   bool only = true;
                        foreach (SolbenorGroupId optionId0 in selectedOptions)
                        {   if (!IsRelated(optionId0, optionId))
                            {   only = false;
                            }
                        }
                        if (only)
                        {   if (!options.Contains(optionId))
                            {   options.Add(optionId);
                                StoreQueue result = new StoreQueue();
                                result.reasonLength = optionId;
                                result.ty = FindPositions(optionId);
                                result.tz = SummarizePositions(result.ty);
                                List<StoreQueue> settings = new List<StoreQueue>();
                                settings.Add(result);
                                DatabaseInfo option = new DatabaseInfo();
                                option.reasonLength.Add(optionId);
                                option.ua = DescribeQueues(settings);
                                results.Add(option);
                            }
                        }
                    }
                }
                if (results.Count > 0)
                {   return results;
                }
                // Pairs are formed only with options later in optionOrder, so each unordered pair
                // is tried once. The order is currentId first, nextId second.
                for (int i = 0; i < optionOrder.Length; ++i)
                {   SolbenorGroupId currentId = optionOrder[i];
                    if (!options.Contains(currentId))
                    {   List<SolbenorGroupId> options0 = new List<SolbenorGroupId>(selectedOptions);
                        // Selections already covered by currentId are removed; the pair is
                        // accepted when nextId relates to every remaining selection. If currentId
                        // covers all of them, 0 equals 0 and it pairs with every later option.
                        foreach (SolbenorGroupId optionId in selectedOptions)
                        {   if (IsRelated(optionId, currentId))
                            {   options0.Remove(optionId);
                            }
                        }
                        for (int j = i + 1; j < optionOrder.Length; ++j)
                        {   SolbenorGroupId nextId = optionOrder[j];
                            if (nextId != currentId)
                            {   if (!options.Contains(currentId))
                                {   int result = 0;
                                    for (int k = 0; k < options0.Count; ++k)
                                    {   if (IsRelated(options0[k], nextId))
                                        {   result += 1;
                                        }
                                    }
                                    // The count must equal the remaining selections exactly,
                                    // meaning each remaining selection relates to nextId.
                                    if (result == options0.Count)
                                    {   List<StoreQueue> settings = new List<StoreQueue>();
                                        StoreQueue value = new StoreQueue();
                                        value.reasonLength = currentId;
                                        value.ty = FindPositions(currentId);
                                        value.tz = SummarizePositions(value.ty);
                                        settings.Add(value);
                                        value = new StoreQueue();
                                        value.reasonLength = nextId;
                                        value.ty = FindPositions(nextId);
                                        value.tz = SummarizePositions(value.ty);
                                        settings.Add(value);
                                        DatabaseInfo itemPart = new DatabaseInfo();
                                        itemPart.reasonLength.Add(currentId);
                                        itemPart.reasonLength.Add(nextId);
                                        itemPart.ua = DescribeQueues(settings);
                                        results.Add(itemPart);
                                    }
                                }
                            }
                        }
                    }
                }
                // Stage three runs only when neither single options nor pairs were found.
                if ( results.Count > 0 )
                {   return results;
                }
                // Each entry of AddinInvoker.reasonLength is a predefined group; only its first
                // four members are checked, and each one must relate to at least one selection.
                for (int i = 0; i < AddinInvoker.reasonLength.Count; ++i)
                {   List<SolbenorGroupId> options0 = new List<SolbenorGroupId>(selectedOptions);
                    int j = 0;
                    // Stops at the first member that covers no selection, leaving j below 4 so the
                    // group is rejected.
                    for (; j < 4; ++j)
                    {   int result = 0;
                        foreach (SolbenorGroupId optionId in selectedOptions)
                        {   if (IsRelated(optionId, AddinInvoker.reasonLength[i][j]))
                            {   options0.Remove(optionId);
                                result += 1;
                            }
                        }
                        if (result == 0)
                        {   break;
                        }
                    }
                    // The group is accepted when all four members matched and together they
                    // removed every selection from the copy.
                    if (options0.Count == 0 && j == 4)
                    {   List<StoreQueue> queues = new List<StoreQueue>();
                        DatabaseInfo itemPart = new DatabaseInfo();
                        foreach (SolbenorGroupId optionId in AddinInvoker.reasonLength[i])
                        {   StoreQueue queue = new StoreQueue();
                            queue.reasonLength = optionId;
                            queue.ty = FindPositions(optionId);
                            queue.tz = SummarizePositions(queue.ty);
                            queues.Add(queue);
                            itemPart.reasonLength.Add(optionId);
                        }
                        itemPart.ua = DescribeQueues(queues);
                        results.Add(itemPart);
                    }
                }
                return results;
            }
            /// <summary>
            /// Builds HTML: for each queue, a bold title and colon, then the related selections
            /// with their italic positions joined by " + ", then the marker after the closing bold
            /// tag, and a line break. The markers are replaced later by AddinLoader.GetView.
            /// </summary>
            private String DescribeQueues(List<StoreQueue> queues)
            {   String groupView = "";
                foreach (StoreQueue queue in queues)
                {   groupView = groupView + ("<br /><b>" + DetachDialog(queue.reasonLength) + ":");
                    foreach (KeyValuePair<SolbenorGroupId, String> item in queue.ty)
                    {   String[] data = {groupView, DetachDialog(item.Key), "&ensp;&ensp;<i>", item.Value, ".</i>"};
                        groupView = String.Concat(data);
                        groupView = groupView + " + ";
                    }
                    // TrimEnd removes the trailing " + " left after the last position, and would
                    // also strip any other spaces or plus signs at the end.
                    groupView = groupView.TrimEnd(' ', '+');
                    groupView = groupView + ("</b>" + queue.tz);
                    groupView = groupView + "<br />";
                }
                // Only trailing spaces are trimmed; the final "<br />" ends in '>' and stays.
                groupView = groupView.TrimEnd(' ');
                return groupView;
            }
            /// <summary>
            /// Rewrites ub for each set as its member titles joined by " + ", with selected members
            /// in italics. Only sets of 4, 5 or 8 members get a text; others keep their previous
            /// ub, which starts as null.
            /// </summary>
            private void UpdateSetTitles()
            {   foreach (WindowInfo alias in sets)
                {   List<String> titles = new List<String>();
                    foreach (SolbenorGroupId optionId in alias.reasonLength)
                    {   if (selectedOptions.Contains(optionId))
                        {   titles.Add("<i>" + DetachDialog(optionId) + ".</i>");
                        }
                        else
                        {   titles.Add(DetachDialog(optionId));
                        }
                    }
                    // These three sizes match the member counts used in the constructor's sets.
                    if (titles.Count == 4)
                    {   WindowInfo details = alias;
                        String[] data = {titles[0], " + ", titles[1], " + ", titles[2], " + ", titles[3]};
                        details.ub = String.Concat(data);
                    }
                    if (titles.Count == 5)
                    {   WindowInfo details = alias;
                        String[] data = {titles[0], " + ", titles[1], " + ", titles[2], " + ", titles[3], " + ", titles[4]};
                        details.ub = String.Concat(data);
                    }
                    if (titles.Count == 8)
                    {   WindowInfo details = alias;
                        String[] data = {titles[0], " + ", titles[1], " + ", titles[2], " + ", titles[3], " + ", titles[4], " + ", titles[5], " + ", titles[6], " + ", titles[7]};
                        details.ub = String.Concat(data);
                    }
                }
            }
            /// <summary>
            /// Tree site changes reach the view through the normal change notification.
            /// </summary>
            private void OnTreeChanged(ToolbarQueue.ImageSite site)
            {   NotifyChanged();
            }
            /// <summary>
            /// Unlike XML loading, this clears both option lists before copying from the stack, so
            /// it replaces state instead of adding to it. currentTab is not changed.
            /// </summary>
            public void ClosePlugin(ConfigStack stack)
            {   selectedOptions.Clear();
                foreach (SolbenorGroupId option in stack.OrderOptions)
                {   selectedOptions.Add(option);
                }
                navOptions.Clear();
                foreach (SolbenorGroupId option in stack.OrderTextFile)
                {   navOptions.Add(option);
                }
                // Fields are assigned directly rather than through the property setters, so
                // listeners are notified only once, at the end.
                zoom = stack.HideResource;
                drag = stack.UnregisterIcon;
                grid = stack.PrintPartition;
                UpdateRelatedOptions();
                UpdateMarkedOptions();
                RequestOptionTitles();
                RequestSetTitles();
                NotifyChanged();
            }
        }
        /// <summary>
        /// NoTab is -1, so Calc is the zero value and the default for a new model;
        /// MenuItemSerializer maps only the other four values to icons.
        /// </summary>
        public enum CalcTabId
        {   NoTab = -1, Calc, Balance, Circuits, Hints
        }
        /// <summary>
        /// Commands the view sends to its attached control; FunctionInvoker implements them by
        /// toggling model flags or invoking externally supplied delegates.
        /// </summary>
        public interface ActivityList
        {   void UnregisterIcon();
            void PrintPartition();
            void HideResource();
            void OrderOptions();
            void OrderTextFile(bool zoom);
            void CloseConfig(List<SolbenorGroupId> options, String title, List<Int32> pages);
            void Connect(List<SolbenorGroupId> options);
            void UpdateBookmark(SolbenorGroupId optionId);
            void AddOutline();
            void UncheckTextFile();
            void FormatBitmap();
            void TestDevice();
            void ToggleTreeNode(int groupId);
        }
        /// <summary>
        /// Model contract read by MenuItemSerializer and implemented by VectorType; list properties
        /// return the model's own lists.
        /// </summary>
        public interface AddinAttribute : WindowConverter.ActivityInvoker
        {   ConnectionFactory SaveStub{ get; set; }
            bool EditPartition{ get; set; }
            bool AllocateBitmap { get; set; }
            bool CopyNetwork { get; set; }
            bool AllocateResource { get; }
            bool RemoveActivity { get; }
            bool RebuildOptions(SolbenorGroupId option);
            int PublishTextFile();
            bool CloseCondition(SolbenorGroupId option);
            void DeployXmlFile(SolbenorGroupId option, bool selected);
            void ListMenu(SolbenorGroupId option, bool selected);
            String FormatReference(SolbenorGroupId option);
            String DetachDialog(SolbenorGroupId option);
            CalcTabId SelectServer { get; set; }
            List<DatabaseInfo> SelectReference { get; }
            List<WindowInfo> ToggleToolbar { get; }
            String RemoveContext { get; }
            List<SolbenorGroupId> RegisterServer { get; }
            List<SolbenorGroupId> BuildControl { get; }
            ToolbarQueue.ImageSite CloseProject { get; }
        }
    }
}
