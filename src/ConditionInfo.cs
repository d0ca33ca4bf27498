/*
 * Runs the app's launcher activity: a tabbed screen whose root view, _TreeNodeEditParts, hosts
 * eight tab views and routes clipboard text, shared text, file import and export results and the
 * start intent's scheme link into their models. OnCreate builds the root view and dialogs, and the
 * root view's PostInitialize callback posts a delayed Handler message whose HandleMessage creates
 * the views and then the models. Models and presenters exist only between InitializeModels and
 * ReleaseModels, which OnStart, OnStop and RestartActivity call, and _ModelsInitialized guards
 * each step that needs them. ReleaseModels writes state to an XML file in FilesDir, and
 * InitializeModels reads it back right after building. Most callbacks are overloaded HandleEvent,
 * HandleOpen and HandleUpdate methods; each delegate type picks the overload it binds to.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace jaldezo
{
    [Activity(Label = "@string/app_name", Icon = "@drawable/melverixicon", MainLauncher = true, Theme = "@style/MelverixTheme", WindowSoftInputMode = SoftInput.AdjustPan)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryBrowsable, Intent.CategoryDefault }, DataScheme = "melverix")]
    public partial class ConditionInfo : Android.App.Activity, Handler.ICallback
    {
        // Built once in OnCreate and passed to the root view and to every tab view except the
        // window tab's DiskConverter.
        PackageScope _PackageScope;
        // Content view of the activity for its whole lifetime, unlike the models. Tab views are
        // added to it with AddOutline, every tab switch in this class goes through its
        // FormatBitmap(TabId), and back and menu keys are forwarded to its CurrentTabHandler.
        ProjectHelper _TreeNodeEditParts;
        ProcessResolver _ProcessResolver;
        // Taken from the AspectSet<ContextInvoker> singleton in InitializeModels and handed to
        // every model. ReleaseModels calls PrintPartition on it and on the singleton before
        // overwriting the field.
        ContextInvoker _ContextInvoker;
        // Written in OnResume and read at the end of InitializeModels, which calls CheckClipboard
        // itself only while this is false.
        bool _ClipboardChecked;
        // Hash of the last text this activity took from or sent to the clipboard or share sheet.
        // CheckClipboard skips text with the same hash, and SaveState and LoadState persist it so
        // the skip also holds after a restart. Only hashes are compared, so two different texts
        // with equal string hashes count as the same text.
        int _ClipboardHistoryHashCode;
        // Copied from the settings object in HandleEvent(Dialog). While it is false,
        // CheckClipboard returns before it reads any clip.
        bool _ClipboardMonitorEnabled;
        // True while the models are built: set in InitializeModels, cleared in ReleaseModels.
        bool _ModelsInitialized;

        // Each tab is a view, model and presenter triple. Views are created once in HandleMessage.
        // Models and presenters are created in InitializeModels and disposed or released in
        // ReleaseModels, so views outlive them and get new models on each rebuild.
        SymbolOptions.View _MainView;
        SymbolOptions.PathFactory _MainModel;
        SymbolOptions.FileLayout _MainPresenter;

        PcitureOptions.View _FirstGroupView;
        PcitureOptions.TreeNodeService _FirstGroupModel;
        PcitureOptions.NodeResolver _FirstGroupPresenter;
        PcitureOptions.View _SecondGroupView;
        PcitureOptions.TreeNodeService _SecondGroupModel;
        PcitureOptions.NodeResolver _SecondGroupPresenter;
        PcitureOptions.View _ThirdGroupView;
        PcitureOptions.TreeNodeService _ThirdGroupModel;
        PcitureOptions.NodeResolver _ThirdGroupPresenter;

        WindowFactory.DiskConverter _WindowView;
        WindowFactory.OutlineQueue _WindowModel;
        WindowFactory.ToolbarFactory _WindowPresenter;

        PcitureOptions.View _FourthGroupView;
        PcitureOptions.TreeNodeService _FourthGroupModel;
        PcitureOptions.NodeResolver _FourthGroupPresenter;

        PcitureService.MenuItemSerializer _ServiceView;
        PcitureService.VectorType _ServiceModel;
        PcitureService.FunctionInvoker _ServicePresenter;

        DeviceType.RegistryLayout _DeviceView;
        DeviceType.MenuProvider _DeviceModel;
        DeviceType.ActivityConverter _DevicePresenter;

        // Has no view or presenter of its own. CheckClipboard and HandleEvent(string, bool) feed
        // text into it.
        XmlFileCollection.NodeCollection _ClipTextModel;
        ConfigConverter _ConfigConverter;
        Handler _Handler;
        PcitureSettings _MessageSettings;
        VectorManager _VectorManager;
        // Shown when an import URI goes to _VectorManager in InitializeModels. DismissProgress,
        // HandleUpdate(ConnectionFactory) and HandleEvent(EditorContext) close it.
        ReferenceDesigner _ProgressDialog;
        // Shown by back handling and by the selection dialog's dismiss handler. Its two callbacks
        // are set in OnCreate.
        BitmapSerializer _ExitDialog;
        SelectionDesigner _SelectionDialog;
        ClientLayout _ChoiceLayout;
        ServerAttribute _ServerAttribute;
        SelectionContext _SelectionContext;

        // OnActivityResult parks results here until InitializeModels can act on them. _ResultCode
        // and _ResultData hold the VectorManager.exportRequestCode result, and the Sub pair holds
        // the importRequestCode result.
        Intent _ResultData;
        Result _ResultCode;
        Intent _ResultDataSub;
        Result _ResultCodeSub;

        // Every touch-down anywhere in the window first calls _TreeNodeEditParts.Connect(). The
        // event is then dispatched normally and base's result is returned, so the extra call never
        // consumes a touch.
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
            {
                _TreeNodeEditParts.Connect();
            }
            return base.DispatchTouchEvent(e);
        }

        protected override void OnCreate(Bundle bundle)
        {
            // OnCreate, OnStart, OnStop and OnResume each make this call first, before their base
            // call.
            NetworkLoader.arr();
            base.OnCreate(bundle);
            _PackageScope = new PackageScope(this);
            _ProcessResolver = new ProcessResolver(this);
            // firstMatch is true when StubType.UnregisterIcon, given this activity and the string
            // built from ServerInvoker entry 10098 and ToolboxTree.nodeInstance, returns a value
            // equal to that same string. secondMatch repeats the test through ConditionTree with
            // entry 10109. The two flags are used only as constructor arguments on the next line.
            var firstMatch = StubType.UnregisterIcon(this, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance));
            var secondMatch = ConditionTree.UnregisterIcon(this, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance));
            // ConditionConverter has to match PostInitialize, which takes no parameters, so the
            // second delegate binds to the empty HandleEvent() and that notification does nothing
            // here. PostInitialize is what later builds the tabs.
            _TreeNodeEditParts = new ProjectHelper(this, _PackageScope, new ProjectHelper.ConditionConverter(PostInitialize), new ProjectHelper.ConditionConverter(HandleEvent), firstMatch, secondMatch, MenuItemHelper.UnregisterIcon(3388) != 0);
            // The root view becomes the whole content of the activity. Tab views go into it later
            // through AddOutline, not through SetContentView.
            SetContentView(_TreeNodeEditParts);
            _TreeNodeEditParts.Invalidate();
            // The Handler delivers messages to this activity's HandleMessage because the activity
            // implements Handler.ICallback. PostInitialize is the only sender in this class.
            _Handler = new Handler(this);
            _MessageSettings = new PcitureSettings(this);
            _ProgressDialog = new ReferenceDesigner(this);
            _ExitDialog = new BitmapSerializer(this);
            _ExitDialog.UnregisterIcon = Resources.GetString(MenuItemHelper.UnregisterIcon(3392));
            // BitmapSerializer.Callback's signature decides which HandleOpen and HandleUpdate
            // overloads these two delegates bind to.
            _ExitDialog.SetCallbacks(new BitmapSerializer.Callback(HandleOpen), new BitmapSerializer.Callback(HandleUpdate));
            _SelectionDialog = new SelectionDesigner(this);
            // EventHandler has the (object, EventArgs) shape, so each dismissal of the selection
            // dialog runs HandleEvent(object, EventArgs) at the end of this class.
            _SelectionDialog.DismissEvent += new EventHandler(HandleEvent);
            _ChoiceLayout = new ClientLayout(this, new ClientLayout.NodeSerializer(RestartActivity));
        }

        // Empty target for parameterless delegates built from HandleEvent, such as the second
        // ProjectHelper callback in OnCreate. Notifications bound here are ignored.
        void HandleEvent()
        {
        }

        // On the first start _MainView is still null, so InitializeModels returns at once and
        // HandleMessage does the first build. On later starts the views already exist, and this
        // rebuilds the models that OnStop released.
        protected override void OnStart()
        {
            NetworkLoader.arr();
            base.OnStart();
            // RedirectIfNeeded may finish this activity and start another. Its return value
            // decides whether the models are rebuilt.
            if (RedirectIfNeeded())
            {
                InitializeModels();
            }
        }

        // ReleaseModels saves state to the XML file before it tears the models down. GC.Collect
        // then forces a full collection while the activity is stopped.
        protected override void OnStop()
        {
            NetworkLoader.arr();
            ReleaseModels();
            GC.Collect();
            base.OnStop();
        }

        // CheckClipboard needs _ClipTextModel and the models, so it runs here only when they
        // exist. Otherwise _ClipboardChecked is given a different value, and InitializeModels
        // reads it to decide whether to run the check itself once the models are built.
        protected override void OnResume()
        {
            NetworkLoader.arr();
            base.OnResume();
            if (_ModelsInitialized)
            {
                CheckClipboard();
                _ClipboardChecked = MenuItemHelper.UnregisterIcon(3396) != 0;
                return;
            }
            _ClipboardChecked = MenuItemHelper.UnregisterIcon(3400) != 0;
        }

        // Runs when the delayed message posted by PostInitialize arrives. It creates each tab view
        // and adds it to the root view. It must run before the first model build, because
        // InitializeModels returns while _MainView is null.
        public bool HandleMessage(Message msg)
        {
            new ToolboxOptions(this).Connect();

            _MainView = new SymbolOptions.View(this, _PackageScope, _TreeNodeEditParts);
            // Views are added in a fixed order: main, first, second and third group, window,
            // fourth group, service, then device. Each TabId is a MenuItemHelper integer cast to
            // ProjectHelper.TabId.
            _TreeNodeEditParts.AddOutline(_MainView, (ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3404), MenuItemHelper.UnregisterIcon(3408));

            _FirstGroupView = new PcitureOptions.View(this, _PackageScope, _TreeNodeEditParts);
            _TreeNodeEditParts.AddOutline(_FirstGroupView, (ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3412), MenuItemHelper.UnregisterIcon(3416));

            _SecondGroupView = new PcitureOptions.View(this, _PackageScope, _TreeNodeEditParts);
            _TreeNodeEditParts.AddOutline(_SecondGroupView, (ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3420), MenuItemHelper.UnregisterIcon(3424));

            _ThirdGroupView = new PcitureOptions.View(this, _PackageScope, _TreeNodeEditParts);
            _TreeNodeEditParts.AddOutline(_ThirdGroupView, (ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3428), MenuItemHelper.UnregisterIcon(3432));

            _WindowView = new WindowFactory.DiskConverter(this, _TreeNodeEditParts);
            _TreeNodeEditParts.AddOutline(_WindowView, (ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3436), MenuItemHelper.UnregisterIcon(3440));

            _FourthGroupView = new PcitureOptions.View(this, _PackageScope, _TreeNodeEditParts);
            _TreeNodeEditParts.AddOutline(_FourthGroupView, (ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3444), MenuItemHelper.UnregisterIcon(3448));

            _ServiceView = new PcitureService.MenuItemSerializer(this, _PackageScope, _TreeNodeEditParts);
            _TreeNodeEditParts.AddOutline(_ServiceView, (ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3452), MenuItemHelper.UnregisterIcon(3456));

            _DeviceView = new DeviceType.RegistryLayout(this, _PackageScope, _TreeNodeEditParts);
            _TreeNodeEditParts.AddOutline(_DeviceView, (ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3460), MenuItemHelper.UnregisterIcon(3464));

            // Selects the starting tab once every view has been added.
            _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3468));

            if (RedirectIfNeeded())
            {
                InitializeModels();
            }
            // Shown each time this method runs, whether or not the models were built.
            _SelectionDialog.Show();

            try
            {
                // CloseConfig runs when the stored string is absent or empty, or when the
                // ClientDesigner span in milliseconds exceeds the parsed value. For example, a
                // stored "1000" with a span of 1500 ms passes. A string that double.Parse rejects
                // throws into the empty catch, so CloseConfig is skipped and the message still
                // counts as handled.
                string value = GetSharedPreferences(PackageName, (FileCreationMode)MenuItemHelper.UnregisterIcon(3472)).GetString(ServerInvoker.UnregisterIcon(4835), "");
                if (value == null || value.Length == 0 || ClientDesigner.UnregisterIcon(DateTime.UtcNow, DateTime.UnixEpoch).TotalMilliseconds > double.Parse(value))
                {
                    _TreeNodeEditParts.CloseConfig((ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(3476), (GravityFlags)MenuItemHelper.UnregisterIcon(3480), MenuItemHelper.UnregisterIcon(3484), MenuItemHelper.UnregisterIcon(3488));
                }
            }
            catch (Exception)
            {
            }
            // Android uses this return value to decide whether the Handler's own handleMessage
            // still runs: it is skipped when the value is true.
            return MenuItemHelper.UnregisterIcon(3492) != 0;
        }

        // base.OnBackPressed is never called, so the system default is replaced, and back does
        // nothing at all while the models are absent.
        public override void OnBackPressed()
        {
            if (_ModelsInitialized)
            {
                // The current tab gets the first chance to consume back. Only when it declines
                // does the activity decide between the exit dialog and GoBack().
                if (!_TreeNodeEditParts.CurrentTabHandler.OnActionBackButtonClicked())
                {
                    // Only the tab whose id equals MenuItemHelper entry 3496 goes back through
                    // GoBack. Every other tab opens the exit dialog.
                    if ((int)_TreeNodeEditParts.CurrentTab != MenuItemHelper.UnregisterIcon(3496))
                    {
                        _ExitDialog.Show();
                        return;
                    }
                    _TreeNodeEditParts.GoBack();
                }
            }
        }

        // Back and menu keys are handled here without ever calling base.OnKeyDown. Every path
        // returns a MenuItemHelper-derived bool, including the early return taken before the
        // models exist.
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (!_ModelsInitialized)
            {
                return MenuItemHelper.UnregisterIcon(3500) != 0;
            }
            // This back path differs from OnBackPressed: three tab ids use GoBack instead of one.
            // If the tab handler consumes back, control falls through to the menu-key test and the
            // final return.
            if ((int)keyCode == MenuItemHelper.UnregisterIcon(3504))
            {
                if (!_TreeNodeEditParts.CurrentTabHandler.OnActionBackButtonClicked())
                {
                    if ((int)_TreeNodeEditParts.CurrentTab != MenuItemHelper.UnregisterIcon(3508)
                        && (int)_TreeNodeEditParts.CurrentTab != MenuItemHelper.UnregisterIcon(3512)
                        && (int)_TreeNodeEditParts.CurrentTab != MenuItemHelper.UnregisterIcon(3516))
                    {
                        _ExitDialog.Show();
                    }
                    else
                    {
                        _TreeNodeEditParts.GoBack();
                    }
                    return MenuItemHelper.UnregisterIcon(3520) != 0;
                }
            }
            if ((int)keyCode == MenuItemHelper.UnregisterIcon(3524))
            {
                // The current display rotation is read here and passed with a fixed flag to the
                // current tab's OnActionMenuButtonClicked.
                SurfaceOrientation rotation = WindowManager.DefaultDisplay.Rotation;
                _TreeNodeEditParts.CurrentTabHandler.OnActionMenuButtonClicked(MenuItemHelper.UnregisterIcon(3528) != 0, rotation);
            }
            return MenuItemHelper.UnregisterIcon(3532) != 0;
        }

        // Finishes the activity. Any parameterless delegate built from HandleOpen binds here.
        void HandleOpen()
        {
            Finish();
        }

        // Reopens the selection dialog only when its UnregisterIcon() check returns false. In the
        // other state the dialog is left as it is.
        void HandleUpdate()
        {
            if (!_SelectionDialog.UnregisterIcon())
            {
                _SelectionDialog.Show();
            }
        }

        // Posts the message with a delay instead of calling HandleMessage directly. The view build
        // therefore runs on a later pass of the looper owned by the thread that created _Handler
        // in OnCreate.
        void PostInitialize()
        {
            _Handler.SendEmptyMessageDelayed(MenuItemHelper.UnregisterIcon(3536), (long)MenuItemHelper.UnregisterIcon(3540));
        }

        // Builds every model, wires model notifications to view methods, creates the presenters,
        // marks the models as built and restores saved state. It then handles at most one of
        // these, in this order: the start intent's link, a parked export result, a parked import
        // result, the timed activity launch, or the clipboard check.
        void InitializeModels()
        {
            // _MainView is set only in HandleMessage, so this guard holds the build back until the
            // views exist.
            if (_MainView == null)
            {
                return;
            }
            // A second call before ReleaseModels does nothing, which lets both OnStart and
            // HandleMessage call this method.
            if (_ModelsInitialized)
            {
                return;
            }

            // These three objects are constructed and not kept. Only the effects of their
            // constructors matter here.
            new NetworkStream(this);
            new PartitionEventArgs(SolutionInvoker.reasonLength);
            new PaneSettings(SolutionInvoker.reasonLength);
            // All models below receive this one instance, so every tab works on the same context
            // object.
            _ContextInvoker = AspectSet<ContextInvoker>.Instance.UnregisterIcon();
            _ContextInvoker.UnregisterIcon();
            _VectorManager = new VectorManager(this, _ContextInvoker);
            // The VectorManager delegate types decide which HandleUpdate and HandleEvent overloads
            // are bound. DismissProgress has one overload, so it always closes _ProgressDialog.
            _VectorManager.UnregisterIcon(new VectorManager.AssistantStack(DismissProgress), new VectorManager.PartitionService(HandleUpdate), new VectorManager.DockingPaneInvoker(HandleEvent));
            _ConfigConverter = new ConfigConverter(this, ServerInvoker.UnregisterIcon(10118));

            // Two int arrays, each with three entries set to drawable intrinsic widths, become
            // outerSizes and innerSizes. Any other entries keep whatever
            // TreeNodeTree.UnregisterIcon returned.
            var iconWidths = new ComponentStack.DeploymentSite();
            int[] firstWidths = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(3544));
            firstWidths[MenuItemHelper.UnregisterIcon(3548)] = Resources.GetDrawable(MenuItemHelper.UnregisterIcon(3552)).IntrinsicWidth;
            firstWidths[MenuItemHelper.UnregisterIcon(3556)] = Resources.GetDrawable(MenuItemHelper.UnregisterIcon(3560)).IntrinsicWidth;
            firstWidths[MenuItemHelper.UnregisterIcon(3564)] = Resources.GetDrawable(MenuItemHelper.UnregisterIcon(3568)).IntrinsicWidth;
            iconWidths.outerSizes = firstWidths;
            int[] secondWidths = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(3572));
            secondWidths[MenuItemHelper.UnregisterIcon(3576)] = Resources.GetDrawable(MenuItemHelper.UnregisterIcon(3580)).IntrinsicWidth;
            secondWidths[MenuItemHelper.UnregisterIcon(3584)] = Resources.GetDrawable(MenuItemHelper.UnregisterIcon(3588)).IntrinsicWidth;
            secondWidths[MenuItemHelper.UnregisterIcon(3592)] = Resources.GetDrawable(MenuItemHelper.UnregisterIcon(3596)).IntrinsicWidth;
            iconWidths.innerSizes = secondWidths;

            var labels = new MemoryTree.ToolbarContext();
            labels.nodeInstance = Resources.GetString(MenuItemHelper.UnregisterIcon(3600));
            labels.addressToken = Resources.GetString(MenuItemHelper.UnregisterIcon(3604));
            labels.timerMap = Resources.GetString(MenuItemHelper.UnregisterIcon(3608));
            labels.reasonLength = Resources.GetString(MenuItemHelper.UnregisterIcon(3612));

            // The main model receives the icon widths, the four label strings, the shared context
            // and config converter, and two ToolboxTree settings. AttachModel then links it to the
            // view made in HandleMessage.
            _MainModel = new SymbolOptions.PathFactory(MenuItemHelper.UnregisterIcon(3616), _ContextInvoker, this, _ConfigConverter, iconWidths, labels, ToolboxTree.floatSetting, ToolboxTree.intSetting);
            _MainView.AttachModel(_MainModel);

            // Each group model is named with a ServerInvoker key (10143, 10156, 10173, 10188).
            // HandleEvent(string, int) and HandleOpen(string, int) compare incoming names against
            // these same keys to pick which group receives a position.
            _FirstGroupModel = new PcitureOptions.TreeNodeService(MenuItemHelper.UnregisterIcon(3620), _ContextInvoker, ServerInvoker.UnregisterIcon(10143), _ConfigConverter, this);
            _FirstGroupView.AttachModel(_FirstGroupModel);
            // Each group model gets two view callbacks, OnContentsChanged and OnHtmlUpdated. The
            // delegate type picks which ClosePlugin overload takes each one.
            _FirstGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.BookmarkTable(_FirstGroupView.OnContentsChanged));
            _FirstGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.PluginTable(_FirstGroupView.OnHtmlUpdated));

            _SecondGroupModel = new PcitureOptions.TreeNodeService(MenuItemHelper.UnregisterIcon(3624), _ContextInvoker, ServerInvoker.UnregisterIcon(10156), _ConfigConverter, this);
            _SecondGroupView.AttachModel(_SecondGroupModel);
            _SecondGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.BookmarkTable(_SecondGroupView.OnContentsChanged));
            _SecondGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.PluginTable(_SecondGroupView.OnHtmlUpdated));

            _ThirdGroupModel = new PcitureOptions.TreeNodeService(MenuItemHelper.UnregisterIcon(3628), _ContextInvoker, ServerInvoker.UnregisterIcon(10173), _ConfigConverter, this);
            _ThirdGroupView.AttachModel(_ThirdGroupModel);
            _ThirdGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.BookmarkTable(_ThirdGroupView.OnContentsChanged));
            _ThirdGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.PluginTable(_ThirdGroupView.OnHtmlUpdated));

            _WindowModel = new WindowFactory.OutlineQueue(MenuItemHelper.UnregisterIcon(3632), _ContextInvoker, this);
            // The window, service and device views get their model through PrintPartition, cast to
            // the type each view expects, instead of AttachModel. ReleaseModels calls the
            // parameterless PrintPartition to drop it again.
            _WindowView.PrintPartition((WindowFactory.ServerResolver)_WindowModel);

            _FourthGroupModel = new PcitureOptions.TreeNodeService(MenuItemHelper.UnregisterIcon(3636), _ContextInvoker, ServerInvoker.UnregisterIcon(10188), _ConfigConverter, this);
            _FourthGroupView.AttachModel(_FourthGroupModel);
            _FourthGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.BookmarkTable(_FourthGroupView.OnContentsChanged));
            _FourthGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.PluginTable(_FourthGroupView.OnHtmlUpdated));

            _ServiceModel = new PcitureService.VectorType(MenuItemHelper.UnregisterIcon(3640), _ContextInvoker, _ConfigConverter, this);
            _ServiceView.PrintPartition((PcitureService.AddinAttribute)_ServiceModel);
            _ServiceModel.ClosePlugin(new PcitureService.VectorType.Solution(_ServiceView.HideResource));
            _ServiceModel.EditDirectory(new PcitureService.VectorType.Solution(_ServiceView.OrderOptions));

            _DeviceModel = new DeviceType.MenuProvider(MenuItemHelper.UnregisterIcon(3644), _ContextInvoker, _ConfigConverter, this);
            _DeviceView.PrintPartition((DeviceType.DialogQueue)_DeviceModel);
            _DeviceModel.ClosePlugin(new DeviceType.MenuProvider.ToolboxList(_DeviceView.HideResource));
            _DeviceModel.EditDirectory(new DeviceType.MenuProvider.ToolboxList(_DeviceView.OrderOptions));

            // Each nested part under _MainModel.MapService is paired with the matching nested view
            // under _MainView.SessionViewImpl. The two paths must stay parallel, because every
            // line reaches the model side and the view side separately.
            _MainModel.MapService.MultiSheetModelImpl.ContainerImpl.ClosePlugin(new DriveContext.FormManager.ClientInfo(_MainView.SessionViewImpl.MultiSheetViewImpl.OnContainerContentsChanged));
            _MainModel.MapService.MultiSheetModelImpl.ContainerImpl.ClosePlugin(new DriveContext.FormManager.SymbolStream(_MainView.SessionViewImpl.MultiSheetViewImpl.OnSlotVisibilityChanged));
            _MainModel.MapService.MultiSheetModelImpl.ClosePlugin(new TreeNodeProvider.PathManager.MethodLoader(_MainView.SessionViewImpl.MultiSheetViewImpl.OnContentsChanged));
            _MainModel.MapService.MultiSheetModelImpl.ProcessImpl.ClosePlugin(new MemoryTree.ActionSite.ConfigInvoker(_MainView.SessionViewImpl.MultiSheetViewImpl.GroupTipViewImpl.OnContentsChanged));
            _MainModel.MapService.MultiSheetModelImpl.ProcessImpl.BrowserModel.ClosePlugin(new ToolbarQueue.TreeNodeSite.ControlSettings(_MainView.SessionViewImpl.MultiSheetViewImpl.GroupTipViewImpl.BrowserViewImpl.OnContentsChanged));

            // The same index i selects both SheetsImpl and SheetViewsImpl, so both must hold an
            // entry for every index the loop visits up to QuoteLine.GenerateResource.Count.
            for (int i = MenuItemHelper.UnregisterIcon(3648); i != _MainModel.MapService.MultiSheetModelImpl.QuoteLine.GenerateResource.Count; i += MenuItemHelper.UnregisterIcon(3652))
            {
                _MainModel.MapService.MultiSheetModelImpl.SheetsImpl[i].ClosePlugin(new MenuSite.ReferenceAttribute.BookmarkDesigner(_MainView.SessionViewImpl.MultiSheetViewImpl.SheetViewsImpl[i].OnContentsChanged));
            }

            _MainModel.MapService.MapModelImpl.ClosePlugin(new MenuSite.ReferenceAttribute.BookmarkDesigner(_MainView.SessionViewImpl.MapViewImpl.OnContentsChanged));
            _MainModel.MapService.IconBandModelImpl.ClosePlugin(new ProcessInvoker.ControlHelper.EmulatorService(_MainView.SessionViewImpl.IconBandViewImpl.OnContentsChanged));
            _MainModel.MapService.IconBandModelImpl.EditDirectory(new ProcessInvoker.ControlHelper.FormContext(_MainView.SessionViewImpl.IconBandViewImpl.OnSlotReady));
            _MainModel.MapService.IconBandModelImpl.ClosePlugin(new ProcessInvoker.ControlHelper.FormContext(_MainView.SessionViewImpl.IconBandViewImpl.OnSlotDiscarded));
            _MainModel.MapService.IconDragModelImpl.ClosePlugin(new PaneConverter.IconSettings.DomainContext(_MainView.SessionViewImpl.OnIconDragContentsChanged));
            _MainModel.SystemFilter.ClosePlugin(new OptionsContext.PcitureSite.OptionsInvoker(_MainView.SystemFilterViewImpl.HideResource));
            _MainModel.MeridianFilter.ClosePlugin(new OptionsContext.PcitureSite.OptionsInvoker(_MainView.MeridianFilterViewImpl.OnContentsChanged));
            _MainModel.AreaFilter.ClosePlugin(new OptionsContext.PcitureSite.OptionsInvoker(_MainView.AreaFilterViewImpl.OnContentsChanged));
            _MainModel.PointSelect.ClosePlugin(new WindowDictionary.MenuItemAttribute.DomainDictionary(_MainView.PointSelectViewImpl.OnContentsChanged));
            _MainModel.MapService.ClosePlugin(new PathOptions.PageService.DriveConverter(_MainView.SessionViewImpl.OnContentsChanged));
            _MainModel.ClosePlugin(new SymbolOptions.PathFactory.XmlFileContext(_MainView.OnContentsChanged));
            // DriveConverter is the same delegate type given the session view above, so this binds
            // the HandleEvent overload whose parameters match it.
            _MainModel.MapService.EditDirectory(new PathOptions.PageService.DriveConverter(HandleEvent));

            // The four group models are wired the same way: content, HTML, current-group and
            // settings notifications go to the group list view, and browser notifications go to
            // the HTML browser view. Only the first two groups also wire a keyword filter.
            _FirstGroupModel.GroupListModel.ClosePlugin(new PageConverter.MemoryContext.AddinEventArgs(_FirstGroupView.GroupListViewImpl.OnContentsChanged));
            _FirstGroupModel.GroupListModel.ClosePlugin(new PageConverter.MemoryContext.TreeNodeType(_FirstGroupView.OnHtmlUpdated));
            _FirstGroupModel.GroupListModel.EditDirectory(new PageConverter.MemoryContext.AddinEventArgs(_FirstGroupView.GroupListViewImpl.OnCurrentGroupChanged));
            _FirstGroupModel.GroupListModel.EnableRegistry(new PageConverter.MemoryContext.AddinEventArgs(_FirstGroupView.GroupListViewImpl.OnSettingsChanged));
            _FirstGroupModel.BrowserModel.ClosePlugin(new ToolbarQueue.TreeNodeSite.ControlSettings(_FirstGroupView.HtmlBrowserViewImpl.OnContentsChanged));
            _FirstGroupModel.KeywordFilterModel.ClosePlugin(new QueueResolver.DeploymentAttribute.LineScope(_FirstGroupView.KeywordFilterViewImpl.OnContentsChanged));

            _SecondGroupModel.GroupListModel.ClosePlugin(new PageConverter.MemoryContext.AddinEventArgs(_SecondGroupView.GroupListViewImpl.OnContentsChanged));
            _SecondGroupModel.GroupListModel.ClosePlugin(new PageConverter.MemoryContext.TreeNodeType(_SecondGroupView.OnHtmlUpdated));
            _SecondGroupModel.GroupListModel.EditDirectory(new PageConverter.MemoryContext.AddinEventArgs(_SecondGroupView.GroupListViewImpl.OnCurrentGroupChanged));
            _SecondGroupModel.GroupListModel.EnableRegistry(new PageConverter.MemoryContext.AddinEventArgs(_SecondGroupView.GroupListViewImpl.OnSettingsChanged));
            _SecondGroupModel.BrowserModel.ClosePlugin(new ToolbarQueue.TreeNodeSite.ControlSettings(_SecondGroupView.HtmlBrowserViewImpl.OnContentsChanged));
            _SecondGroupModel.KeywordFilterModel.ClosePlugin(new QueueResolver.DeploymentAttribute.LineScope(_SecondGroupView.KeywordFilterViewImpl.OnContentsChanged));

            _ThirdGroupModel.GroupListModel.ClosePlugin(new PageConverter.MemoryContext.AddinEventArgs(_ThirdGroupView.GroupListViewImpl.OnContentsChanged));
            _ThirdGroupModel.GroupListModel.ClosePlugin(new PageConverter.MemoryContext.TreeNodeType(_ThirdGroupView.OnHtmlUpdated));
            _ThirdGroupModel.GroupListModel.EditDirectory(new PageConverter.MemoryContext.AddinEventArgs(_ThirdGroupView.GroupListViewImpl.OnCurrentGroupChanged));
            _ThirdGroupModel.GroupListModel.EnableRegistry(new PageConverter.MemoryContext.AddinEventArgs(_ThirdGroupView.GroupListViewImpl.OnSettingsChanged));
            _ThirdGroupModel.BrowserModel.ClosePlugin(new ToolbarQueue.TreeNodeSite.ControlSettings(_ThirdGroupView.HtmlBrowserViewImpl.OnContentsChanged));

            _FourthGroupModel.GroupListModel.ClosePlugin(new PageConverter.MemoryContext.AddinEventArgs(_FourthGroupView.GroupListViewImpl.OnContentsChanged));
            _FourthGroupModel.GroupListModel.ClosePlugin(new PageConverter.MemoryContext.TreeNodeType(_FourthGroupView.OnHtmlUpdated));
            _FourthGroupModel.GroupListModel.EditDirectory(new PageConverter.MemoryContext.AddinEventArgs(_FourthGroupView.GroupListViewImpl.OnCurrentGroupChanged));
            _FourthGroupModel.GroupListModel.EnableRegistry(new PageConverter.MemoryContext.AddinEventArgs(_FourthGroupView.GroupListViewImpl.OnSettingsChanged));
            _FourthGroupModel.BrowserModel.ClosePlugin(new ToolbarQueue.TreeNodeSite.ControlSettings(_FourthGroupView.HtmlBrowserViewImpl.OnContentsChanged));

            _ServiceModel.BrowserModel.ClosePlugin(new ToolbarQueue.TreeNodeSite.ControlSettings(_ServiceView.ToolbarView.OnContentsChanged));
            _DeviceModel.BrowserModel.ClosePlugin(new ToolbarQueue.TreeNodeSite.ControlSettings(_DeviceView.CrawlerView.OnContentsChanged));
            _WindowModel.ClosePlugin(new WindowFactory.OutlineQueue.Registry(_WindowView.HideResource));
            _WindowModel.ClosePlugin(new WindowFactory.OutlineQueue.StoreToken(HandleEvent));
            // The first group's browser model gets a HandleEvent binding, and each of the four
            // groups gets a HandleOpen binding through PartitionCollection. The delegate
            // signatures choose the overloads.
            _FirstGroupModel.BrowserModel.ClosePlugin(new ToolbarQueue.TreeNodeSite.PageContext(HandleEvent));
            _FirstGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.PartitionCollection(HandleOpen));
            _SecondGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.PartitionCollection(HandleOpen));
            _ThirdGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.PartitionCollection(HandleOpen));
            _FourthGroupModel.ClosePlugin(new PcitureOptions.TreeNodeService.PartitionCollection(HandleOpen));

            // Presenters are created only after every model-to-view delegate is in place, and each
            // takes both model and view. Their ResolveSolution calls hand back activity methods
            // such as SubmitQuery, ShowChoices, SwitchToWindowTab and RestartActivity.
            _MainPresenter = new SymbolOptions.FileLayout(_MainModel, _MainView);
            _MainPresenter.ResolveSolution(new ToolbarQueue.ConfigService.GroupToken(HandleEvent), new ToolbarQueue.ConfigService.IconOptions(HandleEvent), new SymbolOptions.FileLayout.ConnectionDesigner(SubmitQuery), new SymbolOptions.FileLayout.DeviceService(ShowChoices));
            _MainPresenter.ResolveSolution(new SymbolOptions.FileLayout.ConnectionDesigner(SwitchToWindowTab), new SymbolOptions.FileLayout.ConnectionDesigner(RestartActivity));
            _MainPresenter.ResolveSolution(new SymbolOptions.FileLayout.DirectoryService(HandleEvent));

            _FirstGroupPresenter = new PcitureOptions.NodeResolver(_FirstGroupModel, _FirstGroupView);
            _SecondGroupPresenter = new PcitureOptions.NodeResolver(_SecondGroupModel, _SecondGroupView);
            _ThirdGroupPresenter = new PcitureOptions.NodeResolver(_ThirdGroupModel, _ThirdGroupView);
            _FourthGroupPresenter = new PcitureOptions.NodeResolver(_FourthGroupModel, _FourthGroupView);

            _ServicePresenter = new PcitureService.FunctionInvoker(_ServiceModel, _ServiceView);
            _ServicePresenter.ResolveSolution(new ToolbarQueue.ConfigService.IconOptions(HandleEvent), new ToolbarQueue.ConfigService.GroupToken(HandleEvent), new ToolbarQueue.ConfigService.ComponentLoader(HandleEvent), new ToolbarQueue.ConfigService.PluginResolver(HandleEvent));
            _ServicePresenter.ResolveSolution(new PcitureService.FunctionInvoker.SelectionConverter(SwitchToWindowTab), new PcitureService.FunctionInvoker.SelectionConverter(RestartActivity));
            _ServicePresenter.ResolveSolution(new PcitureService.FunctionInvoker.VectorLoader(HandleEvent));

            _DevicePresenter = new DeviceType.ActivityConverter(_DeviceModel, _DeviceView);
            _DevicePresenter.ResolveSolution(new DeviceType.ActivityConverter.ResourceConverter(SwitchToWindowTab), new DeviceType.ActivityConverter.ResourceConverter(RestartActivity));
            _DevicePresenter.ResolveSolution(new DeviceType.ActivityConverter.PluginStream(HandleEvent));
            _DevicePresenter.ResolveSolution(new ToolbarQueue.ConfigService.IconOptions(HandleEvent), new ToolbarQueue.ConfigService.GroupToken(HandleEvent), new ToolbarQueue.ConfigService.ComponentLoader(HandleEvent), new DeviceType.ActivityConverter.PluginStream(HandleOpen));

            // The group presenters pass the same six callbacks to BrowserControl and the same
            // SwitchToWindowTab and RestartActivity pair to themselves. They differ in which of
            // the XmlFileList and StubInvoker bindings they also get.
            _FirstGroupPresenter.ResolveSolution(new ToolbarQueue.ConfigService.IconOptions(HandleEvent), new PcitureOptions.NodeResolver.XmlFileList(HandleEvent));
            _FirstGroupPresenter.BrowserControl.ResolveSolution(new ToolbarQueue.ConfigService.GroupToken(HandleEvent), new ToolbarQueue.ConfigService.IconOptions(HandleEvent), new ToolbarQueue.ConfigService.PaneDesigner(HandleOpen), new ToolbarQueue.ConfigService.ComponentLoader(HandleEvent), new ToolbarQueue.ConfigService.LineStream(RestartActivity), new ToolbarQueue.ConfigService.PluginResolver(HandleEvent));
            _FirstGroupPresenter.ResolveSolution(new PcitureOptions.NodeResolver.EmulatorCollection(SwitchToWindowTab), new PcitureOptions.NodeResolver.EmulatorCollection(RestartActivity));
            _FirstGroupPresenter.ResolveSolution(new PcitureOptions.NodeResolver.StubInvoker(HandleEvent));

            _SecondGroupPresenter.BrowserControl.ResolveSolution(new ToolbarQueue.ConfigService.GroupToken(HandleEvent), new ToolbarQueue.ConfigService.IconOptions(HandleEvent), new ToolbarQueue.ConfigService.PaneDesigner(HandleOpen), new ToolbarQueue.ConfigService.ComponentLoader(HandleEvent), new ToolbarQueue.ConfigService.LineStream(RestartActivity), new ToolbarQueue.ConfigService.PluginResolver(HandleEvent));
            _SecondGroupPresenter.ResolveSolution(new PcitureOptions.NodeResolver.EmulatorCollection(SwitchToWindowTab), new PcitureOptions.NodeResolver.EmulatorCollection(RestartActivity));
            _SecondGroupPresenter.ResolveSolution(new ToolbarQueue.ConfigService.IconOptions(HandleEvent), new PcitureOptions.NodeResolver.XmlFileList(HandleEvent));
            _SecondGroupPresenter.ResolveSolution(new PcitureOptions.NodeResolver.StubInvoker(HandleEvent));

            _ThirdGroupPresenter.BrowserControl.ResolveSolution(new ToolbarQueue.ConfigService.GroupToken(HandleEvent), new ToolbarQueue.ConfigService.IconOptions(HandleEvent), new ToolbarQueue.ConfigService.PaneDesigner(HandleOpen), new ToolbarQueue.ConfigService.ComponentLoader(HandleEvent), new ToolbarQueue.ConfigService.LineStream(RestartActivity), new ToolbarQueue.ConfigService.PluginResolver(HandleEvent));
            _ThirdGroupPresenter.ResolveSolution(new PcitureOptions.NodeResolver.EmulatorCollection(SwitchToWindowTab), new PcitureOptions.NodeResolver.EmulatorCollection(RestartActivity));
            _ThirdGroupPresenter.ResolveSolution(new ToolbarQueue.ConfigService.IconOptions(HandleEvent), new PcitureOptions.NodeResolver.XmlFileList(HandleEvent));

            _FourthGroupPresenter.BrowserControl.ResolveSolution(new ToolbarQueue.ConfigService.GroupToken(HandleEvent), new ToolbarQueue.ConfigService.IconOptions(HandleEvent), new ToolbarQueue.ConfigService.PaneDesigner(HandleOpen), new ToolbarQueue.ConfigService.ComponentLoader(HandleEvent), new ToolbarQueue.ConfigService.LineStream(RestartActivity), new ToolbarQueue.ConfigService.PluginResolver(HandleEvent));
            _FourthGroupPresenter.ResolveSolution(new PcitureOptions.NodeResolver.EmulatorCollection(SwitchToWindowTab), new PcitureOptions.NodeResolver.EmulatorCollection(RestartActivity));

            _WindowPresenter = new WindowFactory.ToolbarFactory(_WindowModel, _WindowView);
            // The three OptionsTree delegates share one type, so HandleEvent, HandleOpen and
            // HandleUpdate each bind the overload with the matching signature.
            _WindowPresenter.ResolveSolution(new WindowFactory.ToolbarFactory.OptionsTree(HandleEvent), new WindowFactory.ToolbarFactory.ToolbarTree(HandleEvent), new WindowFactory.ToolbarFactory.OptionsTree(HandleOpen), new WindowFactory.ToolbarFactory.OptionsTree(HandleUpdate));

            var clipLabels = new XmlFileCollection.PackageSerializer();
            clipLabels.reasonLength = Resources.GetString(MenuItemHelper.UnregisterIcon(3656));
            clipLabels.addressToken = Resources.GetString(MenuItemHelper.UnregisterIcon(3660));
            clipLabels.timerMap = Resources.GetString(MenuItemHelper.UnregisterIcon(3664));
            clipLabels.nodeInstance = Resources.GetString(MenuItemHelper.UnregisterIcon(3668));
            // The clipboard text model gets its own four resource labels and the shared context.
            // CheckClipboard and HandleEvent(string, bool) later feed it text.
            _ClipTextModel = new XmlFileCollection.NodeCollection(MenuItemHelper.UnregisterIcon(3672), _ContextInvoker, clipLabels);
            _ClipTextModel.ClosePlugin(new XmlFileCollection.NodeCollection.ToolbarSerializer(HandleEvent));

            _ServerAttribute = new ServerAttribute(_ContextInvoker, new ServerAttribute.MenuToken(HandleEvent), Resources.GetString(MenuItemHelper.UnregisterIcon(3676)));

            // The array from RegistryConverter gets two resource strings at fixed indices before
            // it reaches SelectionContext.
            string[] selectionLabels = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(3680));
            selectionLabels[MenuItemHelper.UnregisterIcon(3684)] = Resources.GetString(MenuItemHelper.UnregisterIcon(3688));
            selectionLabels[MenuItemHelper.UnregisterIcon(3692)] = Resources.GetString(MenuItemHelper.UnregisterIcon(3696));
            _SelectionContext = new SelectionContext(_ContextInvoker, new SelectionContext.ConditionProvider(HandleEvent), selectionLabels);

            // Set before LoadState. SaveState returns while this is false, and ReleaseModels uses
            // it to undo this method's work once per build.
            _ModelsInitialized = true;

            // Saved XML is applied to the freshly built models. A missing or unreadable file
            // leaves them as constructed.
            LoadState();

            // A start intent whose scheme passes the ControlLayout check goes to _SelectionContext
            // as a BuilderStream of its whole data string, and the method ends there. Parked
            // results, the timed launch and the clipboard check are left for a later call.
            Intent startIntent = Intent;
            if (startIntent != null && startIntent.Scheme != null)
            {
                if (ControlLayout.UnregisterIcon(startIntent.Scheme, ServerInvoker.UnregisterIcon(441)))
                {
                    var request = new BuilderStream(startIntent.DataString);
                    _SelectionContext.UnregisterIcon(request);
                    return;
                }
            }

            // Export result parked by OnActivityResult. The field is overwritten before the result
            // is acted on. Canceled goes to PrintPartition(), the matching result code with a URI
            // goes to UnregisterIcon(uri), and anything else goes to HideResource().
            if (_ResultData != null)
            {
                Android.Net.Uri uri = _ResultData.Data;
                _ResultData = ResourceAttribute.reasonLength;
                if (_ResultCode == Result.Canceled)
                {
                    _VectorManager.PrintPartition();
                    return;
                }
                if ((int)_ResultCode == MenuItemHelper.UnregisterIcon(3700) && uri != null)
                {
                    _VectorManager.UnregisterIcon(uri);
                    return;
                }
                _VectorManager.HideResource();
                return;
            }

            // Import result, handled the same way as the export result above. A matching code with
            // a URI starts the import and shows _ProgressDialog, which a VectorManager or window
            // callback dismisses later.
            if (_ResultDataSub != null)
            {
                Android.Net.Uri uri = _ResultDataSub.Data;
                _ResultDataSub = ResourceAttribute.reasonLength;
                if (_ResultCodeSub == Result.Canceled)
                {
                    _VectorManager.OrderTextFile();
                    return;
                }
                if ((int)_ResultCodeSub == MenuItemHelper.UnregisterIcon(3704) && uri != null)
                {
                    _VectorManager.PrintPartition(uri);
                    _ProgressDialog.Show();
                    return;
                }
                _VectorManager.CloseConfig();
                return;
            }

            // A timed launch. If the stored time in seconds is 1000 and now is 1200, now + the
            // MenuItemHelper 3716 offset is committed first and then the PartitionStack activity
            // starts. The launch does not repeat until now passes the new value, and the clipboard
            // check is skipped this time.
            ISharedPreferences preferences = GetSharedPreferences(PackageName, (FileCreationMode)MenuItemHelper.UnregisterIcon(3708));
            long nextTime = preferences.GetLong(ServerInvoker.UnregisterIcon(10197), (long)MenuItemHelper.UnregisterIcon(3712));
            long now = Convert.ToInt64(ClientDesigner.UnregisterIcon(DateTime.UtcNow, DateTime.UnixEpoch).TotalSeconds);
            if (now > nextTime)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutLong(ServerInvoker.UnregisterIcon(10197), now + MenuItemHelper.UnregisterIcon(3716));
                editor.Commit();
                var intent = new Intent(this, Type.GetTypeFromHandle(PartitionStack.UnregisterIcon()));
                StartActivity(intent);
                return;
            }
            // Runs only when OnResume left _ClipboardChecked false.
            if (!_ClipboardChecked)
            {
                CheckClipboard();
            }
        }

        // Undoes InitializeModels in reverse dependency order: state is saved first, then the
        // helpers, presenters, models, shared context and config converter. Views are only
        // detached, so the next InitializeModels can attach new models to them.
        void ReleaseModels()
        {
            if (!_ModelsInitialized)
            {
                return;
            }
            // SaveState must come before the flag is cleared, because it returns without writing
            // when _ModelsInitialized is false.
            SaveState();
            _ModelsInitialized = false;
            _SelectionContext.UnregisterIcon();
            _SelectionContext = CommandCollection.reasonLength;
            _ServerAttribute.UnregisterIcon();
            _ServerAttribute = ActionEventArgs.reasonLength;
            _VectorManager.UnregisterIcon();
            _VectorManager = DirectoryResolver.reasonLength;
            // Presenters hold both model and view, so they are released before any model is
            // disposed.
            _MainPresenter.AllocateBitmap();
            _MainPresenter = null;
            _FirstGroupPresenter.AllocateBitmap();
            _FirstGroupPresenter = null;
            _SecondGroupPresenter.AllocateBitmap();
            _SecondGroupPresenter = null;
            _ThirdGroupPresenter.AllocateBitmap();
            _ThirdGroupPresenter = null;
            _FourthGroupPresenter.AllocateBitmap();
            _FourthGroupPresenter = null;
            _WindowPresenter.AllocateBitmap();
            _WindowPresenter = null;
            _ServicePresenter.AllocateBitmap();
            _ServicePresenter = null;
            _DevicePresenter.AllocateBitmap();
            _DevicePresenter = null;
            ((WindowConverter.DialogSite)_MainModel).Dispose();
            // Each model is disposed through the WindowConverter.DialogSite type and then detached
            // from its view, which keeps living in its field.
            _MainView.DetachModel();
            _MainModel = null;
            ((WindowConverter.DialogSite)_FirstGroupModel).Dispose();
            _FirstGroupView.DetachModel();
            _FirstGroupModel = null;
            ((WindowConverter.DialogSite)_SecondGroupModel).Dispose();
            _SecondGroupView.DetachModel();
            _SecondGroupModel = null;
            ((WindowConverter.DialogSite)_ThirdGroupModel).Dispose();
            _ThirdGroupView.DetachModel();
            _ThirdGroupModel = null;
            ((WindowConverter.DialogSite)_WindowModel).Dispose();
            _WindowView.PrintPartition();
            _WindowModel = null;
            ((WindowConverter.DialogSite)_FourthGroupModel).Dispose();
            _FourthGroupView.DetachModel();
            _FourthGroupModel = null;
            ((WindowConverter.DialogSite)_ClipTextModel).Dispose();
            _ClipTextModel = null;
            ((WindowConverter.DialogSite)_ServiceModel).Dispose();
            _ServiceView.PrintPartition();
            _ServiceModel = null;
            ((WindowConverter.DialogSite)_DeviceModel).Dispose();
            _DeviceView.PrintPartition();
            _DeviceModel = null;
            // The shared context and the AspectSet singletons for ActivityManager, Editor and
            // ContextInvoker are cleared last, after every model that used them is gone.
            _ContextInvoker.PrintPartition();
            _ContextInvoker = AssemblyEditor.reasonLength;
            AspectSet<ActivityManager>.Instance.PrintPartition();
            AspectSet<Editor>.Instance.PrintPartition();
            AspectSet<ContextInvoker>.Instance.PrintPartition();
            _ConfigConverter.UnregisterIcon();
            _ConfigConverter = ProjectLayout.reasonLength;
        }

        // Routes a (name, position) pair by comparing the name with the keys given to the models.
        // A group key selects that group's tab and passes the position to its atd. Each test is a
        // separate if, so every key that matches is handled.
        void HandleEvent(string name, int position)
        {
            if (ControlLayout.UnregisterIcon(name, ServerInvoker.UnregisterIcon(10143)))
            {
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3720));
                _FirstGroupModel.atd(position);
            }
            if (ControlLayout.UnregisterIcon(name, ServerInvoker.UnregisterIcon(10156)))
            {
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3724));
                _SecondGroupModel.atd(position);
            }
            if (ControlLayout.UnregisterIcon(name, ServerInvoker.UnregisterIcon(10173)))
            {
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3728));
                _ThirdGroupModel.atd(position);
            }
            if (ControlLayout.UnregisterIcon(name, ServerInvoker.UnregisterIcon(10188)))
            {
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3732));
                _FourthGroupModel.atd(position);
            }
            // For key 10226 the tab changes only when the parameterless FormatBitmap() returns
            // true.
            if (ControlLayout.UnregisterIcon(name, ServerInvoker.UnregisterIcon(10226)))
            {
                if (_TreeNodeEditParts.FormatBitmap())
                {
                    _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3736));
                }
            }
            // For key 10235 a true TestDevice() both switches the tab and removes the pane at the
            // given position from the device model.
            if (ControlLayout.UnregisterIcon(name, ServerInvoker.UnregisterIcon(10235)))
            {
                if (_TreeNodeEditParts.TestDevice())
                {
                    _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3740));
                    _DeviceModel.RemovePane(position);
                }
            }
        }

        // Uses the same name routing as HandleEvent(string, int). Each matching group gets a tab
        // switch, a ConnectPlugin value and ClosePlugin(position, ViewConverter).
        void HandleOpen(string name, int position)
        {
            if (ControlLayout.UnregisterIcon(name, ServerInvoker.UnregisterIcon(10143)))
            {
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3744));
                _FirstGroupModel.ConnectPlugin = MenuItemHelper.UnregisterIcon(3748) != 0;
                _FirstGroupModel.ClosePlugin(position, (PcitureOptions.ViewConverter)MenuItemHelper.UnregisterIcon(3752));
            }
            if (ControlLayout.UnregisterIcon(name, ServerInvoker.UnregisterIcon(10156)))
            {
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3756));
                _SecondGroupModel.ConnectPlugin = MenuItemHelper.UnregisterIcon(3760) != 0;
                _SecondGroupModel.ClosePlugin(position, (PcitureOptions.ViewConverter)MenuItemHelper.UnregisterIcon(3764));
            }
            if (ControlLayout.UnregisterIcon(name, ServerInvoker.UnregisterIcon(10173)))
            {
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3768));
                _ThirdGroupModel.ConnectPlugin = MenuItemHelper.UnregisterIcon(3772) != 0;
                _ThirdGroupModel.ClosePlugin(position, (PcitureOptions.ViewConverter)MenuItemHelper.UnregisterIcon(3776));
            }
            if (ControlLayout.UnregisterIcon(name, ServerInvoker.UnregisterIcon(10188)))
            {
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3732));
                _FourthGroupModel.ConnectPlugin = MenuItemHelper.UnregisterIcon(3772) != 0;
                _FourthGroupModel.ClosePlugin(position, (PcitureOptions.ViewConverter)MenuItemHelper.UnregisterIcon(3776));
            }
        }

        // Applies a ViewInfo to the main model. CheckClipboard calls it when clipboard text parses
        // into a ViewInfo with entries.
        void HandleEvent(ViewInfo info)
        {
            // When FunctionDesigner.UnregisterIcon accepts info.FormatBitmap, a new
            // BitmapSerializer is shown with that text. Processing then continues.
            if (FunctionDesigner.UnregisterIcon(info.FormatBitmap, ""))
            {
                new BitmapSerializer(this) { UnregisterIcon = info.FormatBitmap }.Show();
            }
            // When info.Connect is not empty, it is applied only if the parameterless
            // FormatBitmap() returns true. Otherwise the method returns before the main model sees
            // it.
            if (info.Connect != null && info.Connect.Length != 0)
            {
                if (!_TreeNodeEditParts.FormatBitmap())
                {
                    return;
                }
            }
            _MainModel.ClosePlugin(info);
            // After the model has taken info, its HideResource flag decides whether to switch
            // tabs.
            if (info.HideResource)
            {
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3780));
            }
        }

        // Runs only when FormatBitmap() returns true. The service model gets the config, a fixed
        // SelectServer value and a tab switch.
        void HandleEvent(ConfigStack config)
        {
            if (_TreeNodeEditParts.FormatBitmap())
            {
                _ServiceModel.ClosePlugin(config);
                _ServiceModel.SelectServer = (PcitureService.CalcTabId)MenuItemHelper.UnregisterIcon(3784);
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3788));
            }
        }

        // Same pattern for the device model, gated by TestDevice() instead of FormatBitmap().
        void HandleEvent(BuilderHelper builder)
        {
            if (_TreeNodeEditParts.TestDevice())
            {
                _DeviceModel.ClosePlugin(builder);
                _DeviceModel.SelectServer = (DeviceType.BagwaTabId)MenuItemHelper.UnregisterIcon(3792);
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3796));
            }
        }

        // Does nothing without a main model, with RegisterDockingPane false, or without
        // _ServerAttribute. _WindowModel is used unchecked, and InitializeModels sets it in the
        // same pass as _MainModel.
        void SubmitQuery()
        {
            if (_MainModel == null || !_MainModel.RegisterDockingPane || _ServerAttribute == null)
            {
                return;
            }
            _ServerAttribute.UnregisterIcon(_MainModel.SplitPane, _MainModel.PublishDrive, _WindowModel.SortDockingPane.OrderTextFile);
        }

        // Shares text out of the app. Null or empty text is ignored.
        void HandleEvent(string text)
        {
            if (text == null || text.Length == 0)
            {
                return;
            }
            // Text longer than the MenuItemHelper 3800 limit is not shared: the main view shows a
            // hint instead. Text exactly at the limit still goes through.
            if (text.Length > MenuItemHelper.UnregisterIcon(3800))
            {
                _MainView.ShowTopHint((ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(3804));
                return;
            }
            // Recording the hash before sharing makes CheckClipboard skip this text if it comes
            // back through the clipboard.
            _ClipboardHistoryHashCode = text.GetHashCode();
            var intent = new Intent(ServerInvoker.UnregisterIcon(10246));
            intent.SetType(ServerInvoker.UnregisterIcon(10299));
            intent.PutExtra(ServerInvoker.UnregisterIcon(5040), text);
            // Intent.CreateChooser wraps the intent, so the user picks the receiving app and the
            // chooser title comes from resources.
            StartActivity(Intent.CreateChooser(intent, Resources.GetString(MenuItemHelper.UnregisterIcon(3808))));
        }

        // The two lists go straight to _ChoiceLayout. The RestartActivity callback set on it in
        // OnCreate is its way back to this activity.
        void ShowChoices(IReadOnlyList<string> names, IReadOnlyList<string> values)
        {
            _ChoiceLayout.UnregisterIcon(names, values);
            _ChoiceLayout.Show();
        }

        // URLs that start with the ServerInvoker 10320 prefix are ignored. Any other URL is parsed
        // and started as an intent with the ServerInvoker 4721 action.
        void HandleOpen(string url)
        {
            if (!url.StartsWith(ServerInvoker.UnregisterIcon(10320)))
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse(url);
                var intent = new Intent(ServerInvoker.UnregisterIcon(4721), uri);
                StartActivity(intent);
            }
        }

        // The current tab is stored in _WindowModel.IncreaseIcon before the switch, so the window
        // tab knows where it came from.
        void SwitchToWindowTab()
        {
            _WindowModel.IncreaseIcon = _TreeNodeEditParts.CurrentTab;
            _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3812));
        }

        // ReleaseModels runs before Finish so state is saved. The OnStop that follows then finds
        // _ModelsInitialized false and does nothing. A new instance of the activity type from
        // ActionInfo is started.
        void RestartActivity()
        {
            ReleaseModels();
            Finish();
            var intent = new Intent(this, Type.GetTypeFromHandle(ActionInfo.UnregisterIcon()));
            StartActivity(intent);
        }

        // Returns to the tab kept in LastContentTab.
        void HandleEvent(WindowFactory.ServerResolver resolver)
        {
            // Used when leaving the window tab; LastContentTab holds where to go back to.
            _TreeNodeEditParts.FormatBitmap(_TreeNodeEditParts.LastContentTab);
        }

        // Gives one settings object to all seven tab models and copies its clipboard flag, which
        // CheckClipboard reads first.
        void HandleEvent(Dialog settings)
        {
            _FirstGroupModel.ClosePlugin(settings);
            _SecondGroupModel.ClosePlugin(settings);
            _ThirdGroupModel.ClosePlugin(settings);
            _FourthGroupModel.ClosePlugin(settings);
            _ServiceModel.SaveStub = settings;
            _DeviceModel.SaveStub = settings;
            _MainModel.SaveStub = settings;
            _ClipboardMonitorEnabled = settings.clipboardMonitorEnabled;
        }

        void HandleEvent(ConnectionFactory connection)
        {
            _WindowModel.EnableRegistry();
        }

        void HandleOpen(ConnectionFactory connection)
        {
            _WindowModel.EditDirectory(connection);
        }

        // Imports clipboard text. Text that matches a pattern and parses into a ViewInfo with
        // entries goes to HandleEvent(ViewInfo), and the clipboard is emptied. Other text goes, as
        // HTML-stripped plain text, to the clipboard text tab. Either way the hash of what was
        // handled is stored so the same clip is not processed again.
        void CheckClipboard()
        {
            Android.Content.ClipboardManager clipboard = Symbol.UnregisterIcon(ApplicationContext.GetSystemService(ServerInvoker.UnregisterIcon(10335)));
            string text = "";
            // Returns before any clip is read while clipboard monitoring is off. The system
            // clipboard service is still fetched on the line above.
            if (!_ClipboardMonitorEnabled)
            {
                return;
            }
            if (!clipboard.HasPrimaryClip)
            {
                return;
            }
            // Clips whose description has the ServerInvoker 10354 MIME type are not read.
            if (clipboard.PrimaryClipDescription.HasMimeType(ServerInvoker.UnregisterIcon(10354)))
            {
                return;
            }

            // Reads the item at the index given by MenuItemHelper 3816. A null Text becomes an
            // empty string, so the hash and regex steps below always get a string.
            text = clipboard.PrimaryClip.GetItemAt(MenuItemHelper.UnregisterIcon(3816)).Text ?? "";
            // The same text as last time is skipped, including text this activity just shared out
            // through HandleEvent(string).
            if (_ClipboardHistoryHashCode == text.GetHashCode())
            {
                return;
            }

            ViewInfo info = ConfigQueue.reasonLength;
            // info keeps its start value unless the pattern matches and has more groups than the
            // MenuItemHelper 3820 count. In that case the selected group's value is parsed by
            // QueueSettings.
            Match match = Regex.Match(text, ServerInvoker.UnregisterIcon(10401));
            if (match.Success && match.Groups.Count > MenuItemHelper.UnregisterIcon(3820))
            {
                info = QueueSettings.UnregisterIcon(match.Groups[MenuItemHelper.UnregisterIcon(3824)].Value, MenuItemHelper.UnregisterIcon(3828) != 0);
            }

            // The clip is replaced with empty plain text and text is reset before the hash is
            // stored. The next check then reads the same reset text, whose hash matches, so the
            // import is not repeated.
            if (info != null && info.OrderTextFile.Count != 0)
            {
                clipboard.PrimaryClip = ClipData.NewPlainText("", "");
                text = "";
                HandleEvent(info);
            }
            else
            {
                // Html.FromHtml strips markup, so the clipboard text model receives plain text,
                // and the activity switches to a fixed tab.
                _ClipTextModel.ClosePlugin(Android.Text.Html.FromHtml(text).ToString());
                _TreeNodeEditParts.FormatBitmap((ProjectHelper.TabId)MenuItemHelper.UnregisterIcon(3832));
            }
            _ClipboardHistoryHashCode = text.GetHashCode();
        }

        // ClearNode is set first so the flag is already in place when ClosePlugin receives the
        // text.
        void HandleEvent(string text, bool clear)
        {
            _ClipTextModel.ClearNode = clear;
            _ClipTextModel.ClosePlugin(text);
        }

        // Writes one XML document with a root element and one child per model to a file in
        // FilesDir. Each element name is the same ServerInvoker key that LoadState looks up with
        // SelectSingleNode, so the two methods must change together.
        void SaveState()
        {
            if (!_ModelsInitialized)
            {
                return;
            }
            var document = new XmlDocument();
            // The declaration uses two ServerInvoker strings and ViewCollection.reasonLength as
            // its standalone value.
            document.AppendChild(document.CreateXmlDeclaration(ServerInvoker.UnregisterIcon(151), ServerInvoker.UnregisterIcon(158), ViewCollection.reasonLength));

            XmlElement root = document.CreateElement(ServerInvoker.UnregisterIcon(10432));
            document.AppendChild(root);
            // Root-level layout state goes on the root element. LoadState reads it back through
            // Load.
            _TreeNodeEditParts.Save(root);

            XmlElement mainElement = document.CreateElement(ServerInvoker.UnregisterIcon(10439));
            root.AppendChild(mainElement);
            _MainModel.ClosePlugin(mainElement);

            XmlElement firstGroupElement = document.CreateElement(ServerInvoker.UnregisterIcon(10450));
            root.AppendChild(firstGroupElement);
            _FirstGroupModel.ClosePlugin(firstGroupElement);

            // The first group's browser model gets its own element, separate from the first
            // group's element.
            XmlElement firstGroupListElement = document.CreateElement(ServerInvoker.UnregisterIcon(10475));
            root.AppendChild(firstGroupListElement);
            _FirstGroupModel.BrowserModel.ClosePlugin(firstGroupListElement);

            XmlElement secondGroupElement = document.CreateElement(ServerInvoker.UnregisterIcon(10498));
            root.AppendChild(secondGroupElement);
            _SecondGroupModel.ClosePlugin(secondGroupElement);

            XmlElement thirdGroupElement = document.CreateElement(ServerInvoker.UnregisterIcon(10517));
            root.AppendChild(thirdGroupElement);
            _ThirdGroupModel.ClosePlugin(thirdGroupElement);

            XmlElement windowElement = document.CreateElement(ServerInvoker.UnregisterIcon(1));
            root.AppendChild(windowElement);
            _WindowModel.ClosePlugin(windowElement);

            XmlElement serviceElement = document.CreateElement(ServerInvoker.UnregisterIcon(10546));
            root.AppendChild(serviceElement);
            _ServiceModel.ClosePlugin(serviceElement);

            XmlElement deviceElement = document.CreateElement(ServerInvoker.UnregisterIcon(10235));
            root.AppendChild(deviceElement);
            _DeviceModel.ClosePlugin(deviceElement);

            XmlElement clipboardElement = document.CreateElement(ServerInvoker.UnregisterIcon(10567));
            root.AppendChild(clipboardElement);
            // The clipboard hash is stored as a decimal string attribute. LoadState parses it back
            // with Convert.ToInt32.
            clipboardElement.SetAttribute(ServerInvoker.UnregisterIcon(10580), _ClipboardHistoryHashCode.ToString());

            // RegistryAttribute.UnregisterIcon builds the file path from FilesDir and
            // ServerInvoker key 10607. LoadState and its delete step build the same path.
            document.Save(RegistryAttribute.UnregisterIcon(FilesDir?.ToString(), ServerInvoker.UnregisterIcon(10607)));
        }

        // Restores what SaveState wrote. A file that cannot be loaded leaves the models as built.
        // A file that loads but then fails while being applied is deleted, and the error is passed
        // on.
        void LoadState()
        {
            var document = new XmlDocument();
            // With no resolver, the parser does not fetch external resources, such as DTDs, that
            // the file refers to.
            document.XmlResolver = null;
            try
            {
                Java.IO.File filesDir = FilesDir;
                document.Load(RegistryAttribute.UnregisterIcon(filesDir?.ToString(), ServerInvoker.UnregisterIcon(10607)));
            }
            catch
            {
                // A missing or malformed file ends the restore silently.
                return;
            }

            try
            {
                XmlElement root = document.DocumentElement;
                _TreeNodeEditParts.Load(root);
                // SelectSingleNode takes the element name as a child path and returns the first
                // match under the root. Elements must sit directly under the root, as SaveState
                // writes them.
                _MainModel.ClosePlugin(root.SelectSingleNode(ServerInvoker.UnregisterIcon(10439)));
                _FirstGroupModel.ClosePlugin(root.SelectSingleNode(ServerInvoker.UnregisterIcon(10450)));
                _FirstGroupModel.BrowserModel.ClosePlugin(root.SelectSingleNode(ServerInvoker.UnregisterIcon(10475)));
                _SecondGroupModel.ClosePlugin(root.SelectSingleNode(ServerInvoker.UnregisterIcon(10498)));
                _ThirdGroupModel.ClosePlugin(root.SelectSingleNode(ServerInvoker.UnregisterIcon(10517)));
                _WindowModel.ClosePlugin(root.SelectSingleNode(ServerInvoker.UnregisterIcon(1)));
                _ServiceModel.ClosePlugin(root.SelectSingleNode(ServerInvoker.UnregisterIcon(10546)));
                _DeviceModel.ClosePlugin(root.SelectSingleNode(ServerInvoker.UnregisterIcon(10235)));
                // DiskEditor.UnregisterIcon turns the node into something with GetAttribute.
                // Convert.ToInt32 throws on a non-numeric attribute, which lands in the catch
                // below.
                _ClipboardHistoryHashCode = Convert.ToInt32(DiskEditor.UnregisterIcon(root.SelectSingleNode(ServerInvoker.UnregisterIcon(10567))).GetAttribute(ServerInvoker.UnregisterIcon(10580)));
            }
            catch
            {
                // The file is removed before rethrowing, so the next start begins without it and
                // does not fail the same way again.
                System.IO.File.Delete(RegistryAttribute.UnregisterIcon(FilesDir?.ToString(), ServerInvoker.UnregisterIcon(10607)));
                throw;
            }
        }

        // Decides whether this activity continues. The DirectorySite check can return early with a
        // fixed result. Otherwise a non-zero flag or a true force value finishes this activity and
        // starts the ActionInfo activity with a boolean extra.
        bool RedirectIfNeeded()
        {
            if (DirectorySite.UnregisterIcon(this, ServerInvoker.UnregisterIcon(10646)).Equals(ServerInvoker.UnregisterIcon(10685)))
            {
                return MenuItemHelper.UnregisterIcon(3836) != 0;
            }
            // The stored date defaults to the current time when absent. Convert.ToDateTime throws
            // if the stored string is not a date it can parse.
            DateTime savedDate = Convert.ToDateTime(GetSharedPreferences(PackageName, (FileCreationMode)MenuItemHelper.UnregisterIcon(3840)).GetString(ServerInvoker.UnregisterIcon(10708), DateTime.Now.ToString()));
            DateTime now = DateTime.Now.ToLocalTime();
            int flags = MenuItemHelper.UnregisterIcon(3844);
            bool force = MenuItemHelper.UnregisterIcon(3848) != 0;
            // For example, flags 0 with force false gives 0, so no redirect happens. Flags 0 with
            // force true gives 1, so the redirect happens.
            if ((flags | (force ? 1 : 0)) != 0)
            {
                Finish();
                var intent = new Intent(this, Type.GetTypeFromHandle(ActionInfo.UnregisterIcon()));
                intent.PutExtra(ServerInvoker.UnregisterIcon(10737), MenuItemHelper.UnregisterIcon(3852) != 0);
                StartActivity(intent);
                return MenuItemHelper.UnregisterIcon(3856) != 0;
            }
            return MenuItemHelper.UnregisterIcon(3860) != 0;
        }

        void HandleOpen(WindowFactory.ServerResolver resolver)
        {
            // The window model's current SortDockingPane is handed to _VectorManager.
            _VectorManager.UnregisterIcon(_WindowModel.SortDockingPane);
        }

        void HandleUpdate(WindowFactory.ServerResolver resolver)
        {
            _VectorManager.OrderOptions();
        }

        void DismissProgress()
        {
            // Closes the dialog that InitializeModels showed for an import. It is bound as
            // VectorManager's first callback.
            _ProgressDialog.Dismiss();
        }

        // Only the export and import request codes are stored, each in its own pair of fields.
        // Other codes are ignored, and base is not called. InitializeModels acts on the stored
        // values the next time it builds the models.
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (requestCode == VectorManager.exportRequestCode)
            {
                _ResultCode = resultCode;
                _ResultData = data;
                return;
            }
            if (requestCode == VectorManager.importRequestCode)
            {
                _ResultCodeSub = resultCode;
                _ResultDataSub = data;
            }
        }

        // The new pane carries over FormatBitmap and TestDevice from the window model's current
        // pane before replacing it, so those two values survive the swap.
        void HandleUpdate(ConnectionFactory connection)
        {
            _ProgressDialog.Dismiss();
            ConnectionFactory pane = connection;
            pane.FormatBitmap = _WindowModel.SortDockingPane.FormatBitmap;
            pane.TestDevice = _WindowModel.SortDockingPane.TestDevice;
            _WindowModel.SortDockingPane = pane;
        }

        // Ends a VectorManager operation: the progress dialog closes and a message built from
        // context.UnregisterIcon is shown under a resource title. Then detail and a fixed flag go
        // to ResourceSite.
        void HandleEvent(VectorManager.EditorContext context)
        {
            _ProgressDialog.Dismiss();
            string message = context.UnregisterIcon.ToString();
            string detail = "";
            _MessageSettings.UnregisterIcon(Resources.GetString(MenuItemHelper.UnregisterIcon(3864)), message, detail);
            ResourceSite.UnregisterIcon(ApplicationContext).UnregisterIcon.UnregisterIcon(detail, MenuItemHelper.UnregisterIcon(3868) != 0);
        }

        void HandleEvent(PathOptions.MenuTable table)
        {
            // Copies the table's FormatNetwork value onto the root view's FullscreenAtlas.
            _TreeNodeEditParts.FullscreenAtlas = table.FormatNetwork;
        }

        // Dismiss handler of the selection dialog. A true UnregisterIcon() sends fixed values to
        // the main model and sets its NavigateQueue mode. Otherwise the exit dialog opens.
        void HandleEvent(object sender, EventArgs e)
        {
            if (_SelectionDialog.UnregisterIcon())
            {
                _MainModel.ClosePlugin(MenuItemHelper.UnregisterIcon(3872), MenuItemHelper.UnregisterIcon(3876) != 0);
                _MainModel.NavigateQueue = (SymbolOptions.ModelMode)MenuItemHelper.UnregisterIcon(3880);
                return;
            }
            _ExitDialog.Show();
        }
    }
}
