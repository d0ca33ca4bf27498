/*
 * Runs a screen that browses groups, split across three types. TreeNodeService holds the current
 * group, the display settings, a history and three sub-models: group list, browser and keyword
 * filter. View is an Android LinearLayout that builds the toolbar, menus and dialogs. NodeResolver
 * wires the child controls and turns button presses into model calls and outgoing requests. Group
 * data, startup defaults and captions arrive through asynchronous requests, and each completion
 * callback updates the model and then notifies the registered handlers. The View needs AttachModel
 * before its buttons are pressed, since several click handlers use the model without a null check,
 * and AttachControl before any control call does anything.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace jaldezo
{
    public partial class PcitureOptions
    {
        /// <summary>
        /// Model for the screen. It owns the group list, browser and keyword filter sub-models and
        /// a history, and tracks the shown group in currentGroupId. It keeps three pending request
        /// slots (groupRequest, startupRequest, captionRequest); each is cancelled with
        /// PrintPartition and reset to a static placeholder before reuse. Changes reach listeners
        /// through three handler lists: contents-changed handlers get the model, group-changed
        /// handlers get nothing, and settings-changed handlers get the current settings.
        /// </summary>
        public sealed class TreeNodeService : WindowConverter.DialogSite, XmlFileSerializer, WindowConverter.ActivityInvoker
        {
            private ToolbarQueue.TreeNodeSite browserModel;
            private PageConverter.MemoryContext groupListModel;
            private QueueResolver.DeploymentAttribute keywordFilterModel;
            /// <summary>
            /// Contents-changed handlers, fired by the parameterless ClosePlugin after loads,
            /// filter changes, request completions and list-mode switches. Duplicates are not
            /// filtered, so a handler registered twice runs twice.
            /// </summary>
            private List<BookmarkTable> contentsChangedHandlers;
            private List<PluginTable> groupChangedHandlers;
            private List<PartitionCollection> settingsChangedHandlers;
            /// <summary>
            /// Navigation history of group ids. Back and forward go through CloneWindow and
            /// ReduceAspect, and the entry history points at is read back through InsertPackage.
            /// </summary>
            private PcitureSerializer.PartitionLayout history;
            /// <summary>
            /// Pending requests, each started through the DialogSite ClosePlugin request factory
            /// with a completion callback. Each completion cancels and resets its own slot, so a
            /// non-null slot marks a request that was started and has not yet finished or been
            /// cancelled here.
            /// </summary>
            private DockingPaneTable<PathStack> groupRequest;
            private DockingPaneTable<ComponentInfo> startupRequest;
            private DockingPaneTable<BitmapResolver> captionRequest;
            private ConnectionFactory settings;
            /// <summary>
            /// Group shown in the browser, exposed as ProcessDirectory. It holds the requested id
            /// when the group is allowed and MelveRix.GroupModules1.AbsentPageId otherwise.
            /// </summary>
            private int currentGroupId;
            private ComponentScope caption;
            /// <summary>
            /// Taken from the startup request's result, keyed by mode. It is used only to fill
            /// group list and browser positions that are still 0.
            /// </summary>
            private int defaultGroupId;
            private string mode;
            private List<EmulatorAttribute> emulators;
            /// <summary>
            /// Exposed as ConnectPlugin. Navigation code branches on it: when false it steps
            /// through neighbours in the group list adapter, and when true it uses UpdateBookmark
            /// entries and the Connect path.
            /// </summary>
            private bool listMode;
            private object options;
            /// <summary>
            /// Module filters admitted by the options in the constructor; a group counts as allowed
            /// when any of them contains it. The list stays empty when the outer options test in
            /// the constructor fails.
            /// </summary>
            private List<PluginFactory> allowedModules;
            private string title;
            private bool editorEnabled;
            private bool reserved;
            /// <summary>
            /// Keys handed to the browser model. They stay the empty list set in the constructor
            /// unless the outer options test passes.
            /// </summary>
            private IReadOnlyList<string> moduleKeys;
            /// <summary>
            /// Order matters here: allowedModules and moduleKeys are built before browserModel is
            /// created, because the browser model receives moduleKeys as a constructor argument.
            /// </summary>
            public TreeNodeService(int id, ContextInvoker context, string mode, ConfigConverter timer, object options) : base(id, context)
            {
                contentsChangedHandlers = new List<BookmarkTable>();
                groupChangedHandlers = new List<PluginTable>();
                settingsChangedHandlers = new List<PartitionCollection>();
                // Both flags come from looked-up numbers. editorEnabled stays fixed for the
                // instance, while listMode can later change through ConnectPlugin.
                listMode = MenuItemHelper.UnregisterIcon(53921) != 0;
                editorEnabled = MenuItemHelper.UnregisterIcon(53925) != 0;
                moduleKeys = new List<string>();
                // Settings start as a fresh Dialog and are replaced only through
                // ClosePlugin(Dialog).
                settings = new Dialog();
                this.mode = mode;
                emulators = new List<EmulatorAttribute>();
                this.options = options;
                // Starts the startup request at once. Its result arrives in ClosePlugin(int,
                // DockingPaneTable<ComponentInfo>), which fills the default group.
                startupRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<int, ComponentInfo>().UnregisterIcon(MenuItemHelper.UnregisterIcon(53929), new TextFileList<int, ComponentInfo>(ClosePlugin));
                title = "";
                allowedModules = new List<PluginFactory>();
                // Each test here passes when the helper returns exactly the key it was given,
                // checked with Equals, and each passing inner test adds one module filter. The
                // outer test gates the whole block, so when it fails allowedModules stays empty
                // and moduleKeys stays the empty list.
                if (ViewInvoker.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685943), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685943), ToolboxTree.nodeInstance)))
                {
                    allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53933));
                    // The inner tests are independent of each other: any subset may pass, and the
                    // matching filters are added in this order.
                    if (StoreStream.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685965), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685965), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53937));
                    }
                    if (StubDictionary.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53941));
                    }
                    if (ServerManager.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53945));
                    }
                    if (NodeOptions.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53949));
                    }
                    if (ServerTable.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685985), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685985), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53953));
                    }
                    if (StubType.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685996), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685996), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53957));
                    }
                    if (ConditionTree.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686007), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686007), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53961));
                    }
                    if (BookmarkSite.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686018), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686018), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53965));
                    }
                    if (BookmarkList.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686029), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686029), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53969));
                    }
                    if (ViewInvoker.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686038), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686038), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53973));
                    }
                    if (StoreStream.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686051), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686051), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53977));
                    }
                    if (StubDictionary.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686064), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686064), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53981));
                    }
                    if (ServerManager.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686075), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686075), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53985));
                    }
                    if (NodeOptions.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686086), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686086), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53989));
                    }
                    if (ServerTable.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686097), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686097), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53993));
                    }
                    if (StubType.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(53997));
                    }
                    if (ConditionTree.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686108), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686108), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(54001));
                    }
                    if (BookmarkSite.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686119), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686119), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(54005));
                    }
                    if (BookmarkList.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686130), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686130), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(54009));
                    }
                    if (ViewInvoker.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686141), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686141), ToolboxTree.nodeInstance)))
                    {
                        allowedModules.Add((PluginFactory)MenuItemHelper.UnregisterIcon(54013));
                    }
                    // The array holds the same keys tested above, at looked-up positions, plus one
                    // more slot. It is passed with options to MenuItemResolver, whose result
                    // becomes moduleKeys.
                    string[] keys = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(54017));
                    keys[MenuItemHelper.UnregisterIcon(54021)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685943), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54025)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685965), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54029)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54033)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54037)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54041)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685985), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54045)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685996), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54049)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686007), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54053)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686018), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54057)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686029), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54061)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686038), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54065)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686051), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54069)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686064), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54073)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686075), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54077)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686086), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54081)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686097), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54085)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54089)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686108), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54093)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686119), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54097)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686130), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54101)] = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686141), ToolboxTree.nodeInstance);
                    keys[MenuItemHelper.UnregisterIcon(54105)] = "";
                    moduleKeys = MenuItemResolver.UnregisterIcon(options, new List<string>(keys));
                }
                // The sub-models are created after the options work so that the browser model can
                // receive moduleKeys; each one takes a looked-up starting value.
                groupListModel = new PageConverter.MemoryContext(id, context);
                groupListModel.ClosePage = MenuItemHelper.UnregisterIcon(54109);
                browserModel = new ToolbarQueue.TreeNodeSite(id, context, MenuItemHelper.UnregisterIcon(54113) != 0, timer, moduleKeys);
                // Sets the browser's starting position from two looked-up numbers and an empty
                // third argument. This is the same call form ClosePlugin(int, bool) uses for
                // allowed groups.
                browserModel.ClosePlugin(MenuItemHelper.UnregisterIcon(54117), MenuItemHelper.UnregisterIcon(54121), "");
                // The keyword filter model receives the raw options object.
                keywordFilterModel = new QueueResolver.DeploymentAttribute(id, context, options);
                keywordFilterModel.DisposeOptions = MenuItemHelper.UnregisterIcon(54125);
                history = new PcitureSerializer.PartitionLayout(id, context);
                // Caption parts for the current group. The caption request's completion fills
                // them, and OpenProcess reads them.
                caption = new ComponentScope();
            }
            /// <summary>
            /// CloseProject and BrowserModel return the same browser model, once typed for the
            /// interface and once for direct use. LoadToolbox and GroupListModel pair up the same
            /// way, and so do ChangeForm and KeywordFilterModel.
            /// </summary>
            public ToolbarQueue.ImageSite CloseProject
            {
                get
                {
                    return browserModel;
                }
            }
            public PageConverter.PaneQueue LoadToolbox
            {
                get
                {
                    return groupListModel;
                }
            }
            public PageConverter.MemoryContext GroupListModel
            {
                get
                {
                    return groupListModel;
                }
            }
            public ToolbarQueue.TreeNodeSite BrowserModel
            {
                get
                {
                    return browserModel;
                }
            }
            /// <summary>
            /// Exposes history to the View, which enables its history buttons from DetachPartition
            /// and HideConfig.
            /// </summary>
            public PcitureSerializer.FunctionLayout BuildStream
            {
                get
                {
                    return history;
                }
            }
            /// <summary>
            /// Id of the shown group. It is AbsentPageId when the last opened group was not
            /// allowed.
            /// </summary>
            public int ProcessDirectory
            {
                get
                {
                    return currentGroupId;
                }
            }
            public QueueResolver.VectorSite ChangeForm
            {
                get
                {
                    return keywordFilterModel;
                }
            }
            public QueueResolver.DeploymentAttribute KeywordFilterModel
            {
                get
                {
                    return keywordFilterModel;
                }
            }
            /// <summary>
            /// The mode string given to the constructor. The View and NodeResolver compare it with
            /// looked-up keys to pick messages and help panes and to decide whether favourite
            /// clearing and ChangeQueue apply.
            /// </summary>
            public string ClearControl
            {
                get
                {
                    return mode;
                }
            }
            /// <summary>
            /// Setting an equal value does nothing. A real change fires the contents-changed
            /// handlers synchronously, before the setter returns.
            /// </summary>
            public bool ConnectPlugin
            {
                get
                {
                    return listMode;
                }
                set
                {
                    if (listMode != value)
                    {
                        listMode = value;
                        ClosePlugin();
                    }
                }
            }
            public bool LoadClient
            {
                get
                {
                    // && binds tighter than ||, so the first mode test alone is enough, while the
                    // second mode test also needs ConnectionStream.UnregisterIcon to hold
                    // currentGroupId. For example, a mode matching only the second key with the
                    // current group missing from that map falls through to the second looked-up
                    // result.
                    if (ControlLayout.UnregisterIcon(mode, ServerInvoker.UnregisterIcon(10143)) || ControlLayout.UnregisterIcon(mode, ServerInvoker.UnregisterIcon(10156)) && ConnectionStream.UnregisterIcon.ContainsKey(currentGroupId))
                    {
                        return MenuItemHelper.UnregisterIcon(53745) != 0;
                    }
                    return MenuItemHelper.UnregisterIcon(53749) != 0;
                }
            }
            public bool UpdateEditor
            {
                get
                {
                    return editorEnabled;
                }
            }
            public ComponentScope EnableResource
            {
                get
                {
                    return caption;
                }
            }
            /// <summary>
            /// Returns title as OpenProcess last computed it; callers run OpenProcess first.
            /// </summary>
            public string InsertImage
            {
                get
                {
                    return title;
                }
            }
            /// <summary>
            /// These three overloads register handlers on the matching list. Each first refuses
            /// registration with InvalidOperationException under the b_ check and then rejects
            /// null, so no list ever holds a null handler.
            /// </summary>
            public void ClosePlugin(BookmarkTable handler)
            {
                if (b_)
                {
                    throw new InvalidOperationException();
                }
                if (handler == null)
                {
                    throw new ArgumentNullException();
                }
                contentsChangedHandlers.Add(handler);
            }
            public void ClosePlugin(PluginTable handler)
            {
                if (b_)
                {
                    throw new InvalidOperationException();
                }
                if (handler == null)
                {
                    throw new ArgumentNullException();
                }
                groupChangedHandlers.Add(handler);
            }
            /// <summary>
            /// Settings handlers receive the settings object current when they fire, not the one
            /// current at registration.
            /// </summary>
            public void ClosePlugin(PartitionCollection handler)
            {
                if (b_)
                {
                    throw new InvalidOperationException();
                }
                if (handler == null)
                {
                    throw new ArgumentNullException();
                }
                settingsChangedHandlers.Add(handler);
            }
            /// <summary>
            /// Teardown. The pending caption, group and startup requests are cancelled and their
            /// slots reset, and the three sub-models are disposed and set to null. HideResource
            /// still works afterwards because it null-checks each sub-model, but PrintPartition and
            /// the navigation methods use them directly. Only contentsChangedHandlers is cleared
            /// here.
            /// </summary>
            protected override void UnregisterIcon()
            {
                // The base EnableRegistry step runs first, and only while IsActive.
                if (((WindowConverter.DialogSite)this).IsActive)
                {
                    base.EnableRegistry();
                }
                if (captionRequest != null)
                {
                    captionRequest.PrintPartition();
                    captionRequest = PageTable.reasonLength;
                }
                ((WindowConverter.DialogSite)groupListModel).Dispose();
                groupListModel = null;
                ((WindowConverter.DialogSite)browserModel).Dispose();
                browserModel = null;
                ((WindowConverter.DialogSite)keywordFilterModel).Dispose();
                keywordFilterModel = null;
                if (groupRequest != null)
                {
                    groupRequest.PrintPartition();
                    groupRequest = AddinManager.reasonLength;
                }
                if (startupRequest != null)
                {
                    startupRequest.PrintPartition();
                    startupRequest = ImageInvoker.reasonLength;
                }
                contentsChangedHandlers.Clear();
            }
            /// <summary>
            /// Forwards EditDirectory to each sub-model in a fixed order: group list, browser,
            /// keyword filter. It does no null checks, so it expects teardown not to have run.
            /// </summary>
            protected override void PrintPartition()
            {
                ((WindowConverter.DialogSite)groupListModel).EditDirectory();
                browserModel.EditDirectory();
                ((WindowConverter.DialogSite)keywordFilterModel).EditDirectory();
            }
            /// <summary>
            /// Forwards EnableRegistry to each sub-model that still exists, then fires the
            /// contents-changed handlers so that listeners refresh from the current state.
            /// </summary>
            protected override void HideResource()
            {
                if (groupListModel != null)
                {
                    ((WindowConverter.DialogSite)groupListModel).EnableRegistry();
                }
                if (browserModel != null)
                {
                    browserModel.EnableRegistry();
                }
                if (keywordFilterModel != null)
                {
                    keywordFilterModel.EnableRegistry();
                }
                ClosePlugin();
            }
            /// <summary>
            /// Fires the contents-changed handlers by index, with the model as argument. The loop
            /// ends only when the index equals Count exactly. Because it indexes instead of
            /// enumerating, a handler that registers another handler during dispatch does not cause
            /// an exception.
            /// </summary>
            private void ClosePlugin()
            {
                int index = MenuItemHelper.UnregisterIcon(53753);
                while (index != contentsChangedHandlers.Count)
                {
                    contentsChangedHandlers[index].Invoke(this);
                    index += MenuItemHelper.UnregisterIcon(53757);
                }
            }
            /// <summary>
            /// Same dispatch pattern for the group-changed handlers, which take no argument.
            /// </summary>
            private void EditDirectory()
            {
                int index = MenuItemHelper.UnregisterIcon(53761);
                while (index != groupChangedHandlers.Count)
                {
                    groupChangedHandlers[index].Invoke();
                    index += MenuItemHelper.UnregisterIcon(53765);
                }
            }
            /// <summary>
            /// Same dispatch pattern for the settings-changed handlers. Each receives the settings
            /// field as it stands when the loop runs.
            /// </summary>
            private void EnableRegistry()
            {
                int index = MenuItemHelper.UnregisterIcon(53769);
                while (index != settingsChangedHandlers.Count)
                {
                    settingsChangedHandlers[index].Invoke(settings);
                    index += MenuItemHelper.UnregisterIcon(53773);
                }
            }
            /// <summary>
            /// Opens a group in the browser. Ids at or below the looked-up threshold skip straight
            /// to the group-changed notification. Otherwise the browser's ChangeIcon flag is set
            /// from showAll, the group is checked against allowedModules, and either the group or
            /// the absent page is shown. In both cases history records the requested id and a
            /// caption request is started for it.
            /// </summary>
            public void ClosePlugin(int groupId, bool showAll = false)
            {
                if (groupId > MenuItemHelper.UnregisterIcon(53777))
                {
                    // When showAll is false, the flag is a fixed looked-up value. When showAll is
                    // true, an options test is turned into 1 or 0 and compared with another
                    // looked-up number.
                    browserModel.ChangeIcon = (!showAll ? MenuItemHelper.UnregisterIcon(53785) : ((StoreStream.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance)) ? 1 : 0) == MenuItemHelper.UnregisterIcon(53781) ? 1 : 0)) != 0;
                    // allowed starts from one looked-up value and is overwritten with another
                    // whenever any filter contains groupId. Later matches change nothing further,
                    // and with no filters the starting value decides alone.
                    bool allowed = (byte)MenuItemHelper.UnregisterIcon(53789) != 0;
                    int index = MenuItemHelper.UnregisterIcon(53793);
                    while (index < allowedModules.Count)
                    {
                        if (MelveRix.GroupModules1.Contains(allowedModules[index], groupId))
                        {
                            allowed = (byte)MenuItemHelper.UnregisterIcon(53797) != 0;
                        }
                        index += MenuItemHelper.UnregisterIcon(53801);
                    }
                    if (allowed)
                    {
                        // The browser position is given as the group id twice, with no page name.
                        browserModel.ClosePlugin(groupId, groupId, "");
                        currentGroupId = groupId;
                        history.EditDirectory(currentGroupId);
                    }
                    else
                    {
                        // A refused group shows the absent page instead, labelled with the module
                        // string for the requested id. currentGroupId, and with it
                        // ProcessDirectory, then reports AbsentPageId.
                        currentGroupId = MelveRix.GroupModules1.AbsentPageId;
                        browserModel.ClosePlugin(MelveRix.GroupModules1.AbsentPageId, MelveRix.GroupModules1.AbsentPageId, ClosePlugin(groupId));
                        // History still records the requested id, so moving back or forward later
                        // retries that id rather than the absent page.
                        history.EditDirectory(groupId);
                    }
                    // The caption request is for the requested id, even when the absent page is
                    // shown.
                    EnableRegistry(groupId);
                }
                // Group-changed handlers fire on every call, including calls for ids at or below
                // the threshold.
                EditDirectory();
            }
            /// <summary>
            /// Module string shown on the absent page for a refused group.
            /// </summary>
            private string ClosePlugin(int groupId)
            {
                return MelveRix.GroupModules1.GetOneOfGroupModules(groupId);
            }
            /// <summary>
            /// Requests a group from outside the list. The looked-up sentinel id is ignored. Any
            /// other id first sets ConnectPlugin to a looked-up value, which notifies handlers only
            /// if the value changes, and then goes through EditDirectory(int), the same path that
            /// history navigation uses.
            /// </summary>
            public void atd(int groupId)
            {
                if (groupId == MenuItemHelper.UnregisterIcon(53805))
                {
                    return;
                }
                ConnectPlugin = MenuItemHelper.UnregisterIcon(53809) != 0;
                EditDirectory(groupId);
            }
            /// <summary>
            /// History forward, reached from the View's forward history button through
            /// BatchBuildImage. The group history now points at is reloaded only when history
            /// reports that it moved.
            /// </summary>
            public void ReduceAspect()
            {
                if (history.EditDirectory())
                {
                    BatchBuildProject();
                }
            }
            /// <summary>
            /// History back, reached through ClearAction. It follows the same reload rule as
            /// ReduceAspect.
            /// </summary>
            public void CloneWindow()
            {
                if (history.ClosePlugin())
                {
                    BatchBuildProject();
                }
            }
            /// <summary>
            /// Writes state as four child elements of element, in this order: history (written by
            /// history itself), the group list position, the list-mode flag and the keyword filter.
            /// The element names come from the same ServerInvoker keys the reading overload selects
            /// by. Changing a key in only one of the two methods breaks loading of saved data.
            /// </summary>
            public void ClosePlugin(XmlElement element)
            {
                XmlElement historyElement = element.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1721693));
                element.AppendChild(historyElement);
                history.ClosePlugin(historyElement);
                XmlElement groupElement = element.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1721459));
                element.AppendChild(groupElement);
                // ClosePage is written as decimal text with ToString and read back with
                // Convert.ToInt32.
                groupElement.SetAttribute(ServerInvoker.UnregisterIcon(1727351), GroupListModel.ClosePage.ToString());
                XmlElement modeElement = element.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(1727364));
                element.AppendChild(modeElement);
                // bool.ToString gives True or False, which Convert.ToBoolean accepts when the
                // state is read back.
                modeElement.SetAttribute(ServerInvoker.UnregisterIcon(1727373), ConnectPlugin.ToString());
                XmlElement filterElement = element.OwnerDocument.CreateElement(ServerInvoker.UnregisterIcon(9709));
                element.AppendChild(filterElement);
                // The group list's filter text goes into an attribute, and the keyword filter
                // model then writes its own content into the same element.
                filterElement.SetAttribute(ServerInvoker.UnregisterIcon(1727390), LoadToolbox.UpdateMenu.PrintPartition);
                KeywordFilterModel.ClosePlugin(filterElement);
            }
            /// <summary>
            /// Reads state back from the children of node. IncreaseAddin pushes the restored filter
            /// into the group list before the list-mode flag is applied last. Any contents-changed
            /// handlers fired by the flag's setter therefore run against the already restored
            /// history, position and filter.
            /// </summary>
            public void ClosePlugin(XmlNode node)
            {
                XmlNode historyNode = node.SelectSingleNode(ServerInvoker.UnregisterIcon(1721693));
                history.ClosePlugin(historyNode);
                XmlNode groupNode = node.SelectSingleNode(ServerInvoker.UnregisterIcon(1721459));
                // If the startup request completes after this, it keeps the restored value unless
                // that value is 0, because its completion only fills zero positions.
                groupListModel.ClosePage = Convert.ToInt32(DiskEditor.UnregisterIcon(groupNode).GetAttribute(ServerInvoker.UnregisterIcon(1727351)));
                XmlNode filterNode = node.SelectSingleNode(ServerInvoker.UnregisterIcon(9709));
                LoadToolbox.DisconnectToolbox(DiskEditor.UnregisterIcon(filterNode).GetAttribute(ServerInvoker.UnregisterIcon(1727390)));
                KeywordFilterModel.ClosePlugin(filterNode);
                // Copies the restored filter flag and content into the group list and fires the
                // contents-changed handlers.
                IncreaseAddin();
                XmlNode modeNode = node.SelectSingleNode(ServerInvoker.UnregisterIcon(1727364));
                ConnectPlugin = Convert.ToBoolean(DiskEditor.UnregisterIcon(modeNode).GetAttribute(ServerInvoker.UnregisterIcon(1727373)));
                // Outside list mode, the group history points at is reopened. In list mode no
                // group request is made here.
                if (!ConnectPlugin)
                {
                    BatchBuildProject();
                }
            }
            /// <summary>
            /// Reopens the group at history's current entry, unless that entry is the looked-up
            /// sentinel id.
            /// </summary>
            private void BatchBuildProject()
            {
                int groupId = history.InsertPackage;
                if (groupId == MenuItemHelper.UnregisterIcon(53813))
                {
                    return;
                }
                EditDirectory(groupId);
            }
            /// <summary>
            /// Requests a group's data. Any pending group request is cancelled first, so only the
            /// latest request's callback opens a group. Allowed groups are fetched asynchronously
            /// and opened by the completion callback. Refused groups go straight to
            /// ClosePlugin(int, bool), which shows the absent page without a fetch.
            /// </summary>
            private void EditDirectory(int groupId)
            {
                if (groupRequest != null)
                {
                    groupRequest.PrintPartition();
                    groupRequest = AddinManager.reasonLength;
                }
                // Same allowed test as in ClosePlugin(int, bool), with the same looked-up start
                // and match values.
                bool allowed = (byte)MenuItemHelper.UnregisterIcon(53817) != 0;
                int index = MenuItemHelper.UnregisterIcon(53821);
                while (index < allowedModules.Count)
                {
                    if (MelveRix.GroupModules1.Contains(allowedModules[index], groupId))
                    {
                        allowed = (byte)MenuItemHelper.UnregisterIcon(53825) != 0;
                    }
                    index += MenuItemHelper.UnregisterIcon(53829);
                }
                if (allowed)
                {
                    // The completion callback is ClosePlugin(int, DockingPaneTable<PathStack>).
                    groupRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<int, PathStack>().UnregisterIcon(groupId, new TextFileList<int, PathStack>(ClosePlugin));
                    return;
                }
                ClosePlugin(groupId, MenuItemHelper.UnregisterIcon(53833) != 0);
            }
            /// <summary>
            /// Starts a caption request for one group. The query carries a one-element id list, and
            /// the request takes two values from the current settings. After a settings change,
            /// this call therefore refreshes the caption with the new values. A pending caption
            /// request is cancelled before its slot is overwritten.
            /// </summary>
            private void EnableRegistry(int groupId)
            {
                BookmarkInvoker query = new BookmarkInvoker();
                query.reasonLength = new List<int>();
                query.reasonLength.Add(groupId);
                ReferenceStack request = new ReferenceStack();
                request.reasonLength = query;
                request.nk = settings.OrderTextFile;
                request.nodeInstance = settings.CloseConfig;
                if (captionRequest != null)
                {
                    captionRequest.PrintPartition();
                }
                captionRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(request, new TextFileList<PathQueue, BitmapResolver>(ClosePlugin));
            }
            /// <summary>
            /// Completion of a group request. When the result's Connect path has more entries than
            /// a looked-up count, an entry near its end becomes the group list position and the
            /// filter's DisposeOptions. Then the group is opened with showAll taken from the
            /// result, the finished request is cancelled and its slot reset, and the
            /// contents-changed handlers fire.
            /// </summary>
            private void ClosePlugin(int groupId, DockingPaneTable<PathStack> result)
            {
                if (((IReadOnlyCollection<int>)result.UnregisterIcon.Connect).Count > MenuItemHelper.UnregisterIcon(53837))
                {
                    // Count minus a looked-up offset selects an entry counted from the end of
                    // Connect.
                    groupListModel.ClosePage = result.UnregisterIcon.Connect[((IReadOnlyCollection<int>)result.UnregisterIcon.Connect).Count - MenuItemHelper.UnregisterIcon(53841)];
                    KeywordFilterModel.DisposeOptions = groupListModel.ClosePage;
                }
                // showAll holds when the result's PrintPartition, read as a number, equals a
                // looked-up value.
                bool showAll = (int)result.UnregisterIcon.PrintPartition == MenuItemHelper.UnregisterIcon(53845);
                ClosePlugin(groupId, showAll);
                // Resetting the slot marks the request finished, so the next EditDirectory(int)
                // call finds no pending group request to cancel.
                groupRequest.PrintPartition();
                groupRequest = AddinManager.reasonLength;
                ClosePlugin();
            }
            /// <summary>
            /// Stores new settings and hands them to the sub-models. The branch is chosen from a
            /// LineToken made from a looked-up number, not from anything in newSettings. One branch
            /// updates only the browser and another only the group list. The fallback updates all
            /// three sub-models and requests a fresh caption for the current group using the new
            /// settings. Settings-changed handlers are not fired here.
            /// </summary>
            public void ClosePlugin(Dialog newSettings)
            {
                settings = newSettings;
                LineToken change = (LineToken)MenuItemHelper.UnregisterIcon(53849);
                if ((int)change == MenuItemHelper.UnregisterIcon(53853))
                {
                    browserModel.SaveStub = settings;
                    return;
                }
                if ((int)change == MenuItemHelper.UnregisterIcon(53857))
                {
                    groupListModel.SortDockingPane = settings;
                    return;
                }
                groupListModel.SortDockingPane = settings;
                keywordFilterModel.SortDockingPane = settings;
                browserModel.SaveStub = settings;
                EnableRegistry(ProcessDirectory);
            }
            /// <summary>
            /// Applies the keyword filter to the group list: the on/off flag goes into
            /// UpdateMenu.OrderOptions and the filter content goes through PrintFile. The
            /// contents-changed handlers fire afterwards, so listeners see the filtered list.
            /// </summary>
            public void IncreaseAddin()
            {
                LoadToolbox.UpdateMenu.OrderOptions = KeywordFilterModel.BatchBuildDrive;
                LoadToolbox.PrintFile(KeywordFilterModel.BatchBuildRegistry);
                ClosePlugin();
            }
            /// <summary>
            /// Completion of the startup request started in the constructor. defaultGroupId is
            /// looked up by mode in the result's OrderTextFile. Only zero values are replaced: a
            /// group list position of 0 becomes the default, which is also copied to the filter's
            /// DisposeOptions, and a browser position of 0 moves the browser to the default group.
            /// Non-zero values, such as those restored from XML, are kept.
            /// </summary>
            public void ClosePlugin(int requestId, DockingPaneTable<ComponentInfo> result)
            {
                defaultGroupId = result.UnregisterIcon.OrderTextFile[mode];
                if (groupListModel.ClosePage == 0)
                {
                    groupListModel.ClosePage = defaultGroupId;
                    KeywordFilterModel.DisposeOptions = defaultGroupId;
                }
                if (browserModel.ProcessDirectory == 0)
                {
                    browserModel.ClosePlugin(defaultGroupId, defaultGroupId, "");
                }
                // Cancels and resets the startup slot, then notifies the contents-changed
                // handlers.
                startupRequest.PrintPartition();
                startupRequest = ImageInvoker.reasonLength;
                ClosePlugin();
            }
            /// <summary>
            /// Moves the group list to groupId. A selection equal to a looked-up value also clears
            /// the list's filter text through DisconnectToolbox.
            /// </summary>
            public void ClosePlugin(int groupId, ViewConverter selection)
            {
                GroupListModel.ClosePage = groupId;
                // The condition reduces to selection != 0, or an empty UpdateMenu.UnregisterIcon
                // collection. With reasonLength (0) and, say, three entries in that collection,
                // DisposeOptions keeps its old value. With nodeInstance (1), DisposeOptions always
                // follows groupId.
                if ((int)selection != 0 || ((int)selection == 0 && ((IReadOnlyCollection<EmulatorAttribute>)GroupListModel.UpdateMenu.UnregisterIcon).Count == 0))
                {
                    KeywordFilterModel.DisposeOptions = groupId;
                }
                if ((int)selection == MenuItemHelper.UnregisterIcon(53861))
                {
                    GroupListModel.DisconnectToolbox("");
                }
            }
            /// <summary>
            /// Filter-change callback that takes the same steps as IncreaseAddin. It reaches the
            /// group list through GroupListModel instead of LoadToolbox, but both return
            /// groupListModel.
            /// </summary>
            public void ClosePlugin(QueueResolver.VectorSite filter)
            {
                LoadToolbox.UpdateMenu.OrderOptions = KeywordFilterModel.BatchBuildDrive;
                GroupListModel.PrintFile(KeywordFilterModel.BatchBuildRegistry);
                ClosePlugin();
            }
            /// <summary>
            /// Fires the group-changed handlers. NodeResolver calls it from two group list
            /// callbacks.
            /// </summary>
            public void SelectSelection()
            {
                EditDirectory();
            }
            /// <summary>
            /// Completion of the caption request. Entries are read from the result's list at
            /// looked-up positions. One becomes the caption's first part. The second part is set
            /// only when FunctionDesigner.UnregisterIcon accepts the pair, and is emptied
            /// otherwise. The caption and the current group id are then copied to the group list,
            /// the slot is reset, and the group-changed handlers fire.
            /// </summary>
            private void ClosePlugin(PathQueue query, DockingPaneTable<BitmapResolver> result)
            {
                caption.reasonLength = result.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(53865)].UnregisterIcon;
                if (FunctionDesigner.UnregisterIcon(result.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(53869)].PrintPartition, result.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(53873)].UnregisterIcon))
                {
                    caption.nodeInstance = result.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(53877)].PrintPartition;
                }
                else
                {
                    caption.nodeInstance = "";
                }
                GroupListModel.EnableResource = EnableResource;
                // GroupListModel.ProcessDirectory is set only here, so it lags behind
                // currentGroupId until the caption request completes. ExitStore reads this copy.
                GroupListModel.ProcessDirectory = ProcessDirectory;
                captionRequest.PrintPartition();
                captionRequest = PageTable.reasonLength;
                EditDirectory();
            }
            /// <summary>
            /// Option test of the constructor's form: true when the helper returns exactly the key
            /// it was given. UnregisterImage and HidePlugin follow the same form. The View uses
            /// HidePlugin to decide whether btnConvert and btnBagwa are shown.
            /// </summary>
            public bool CheckDatabase()
            {
                return StubDictionary.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance));
            }
            public bool UnregisterImage()
            {
                return ServerManager.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance));
            }
            public bool HidePlugin()
            {
                return NodeOptions.UnregisterIcon(options, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance));
            }
            /// <summary>
            /// Recomputes title. In list mode with a current group list item, the item's text is
            /// used. Otherwise the title joins the caption's two parts through ActivatorType with a
            /// looked-up separator. Callers read InsertImage only after calling this.
            /// </summary>
            public void OpenProcess()
            {
                if (listMode)
                {
                    if (GroupListModel.CopyPlugin.Value != null)
                    {
                        title = GroupListModel.CopyPlugin.Value.UnregisterIcon;
                        return;
                    }
                }
                title = ActivatorType.UnregisterIcon(caption.UnregisterIcon, ServerInvoker.UnregisterIcon(9661), caption.PrintPartition);
            }
            /// <summary>
            /// Steps a zoom value and clamps it. Outside list mode FormatBitmap changes; in list
            /// mode TestDevice changes. Zooming in takes the smaller of value plus step and the
            /// cap, and zooming out takes the larger of value minus step and the floor, so a value
            /// already at the cap stays there. ToggleTreeNode then records a looked-up LineToken,
            /// and the settings-changed handlers fire with the changed settings.
            /// </summary>
            public void ClosePlugin(bool zoomIn)
            {
                if (!listMode)
                {
                    settings.FormatBitmap = zoomIn ? Math.Min(settings.FormatBitmap + MenuItemHelper.UnregisterIcon(53889), MenuItemHelper.UnregisterIcon(53893)) : Math.Max(settings.FormatBitmap - MenuItemHelper.UnregisterIcon(53881), MenuItemHelper.UnregisterIcon(53885));
                    settings.ToggleTreeNode = (LineToken)MenuItemHelper.UnregisterIcon(53897);
                }
                else
                {
                    settings.TestDevice = zoomIn ? Math.Min(settings.TestDevice + MenuItemHelper.UnregisterIcon(53909), MenuItemHelper.UnregisterIcon(53913)) : Math.Max(settings.TestDevice - MenuItemHelper.UnregisterIcon(53901), MenuItemHelper.UnregisterIcon(53905));
                    settings.ToggleTreeNode = (LineToken)MenuItemHelper.UnregisterIcon(53917);
                }
                EnableRegistry();
            }
            /// <summary>
            /// Contents-changed handler; it receives the model that changed.
            /// </summary>
            public delegate void BookmarkTable(XmlFileSerializer model);
            /// <summary>
            /// Settings-changed handler; it receives the settings object current at the time of
            /// firing.
            /// </summary>
            public delegate void PartitionCollection(ConnectionFactory settings);
            /// <summary>
            /// Group-changed handler, fired after a group is opened or its caption arrives.
            /// </summary>
            public delegate void PluginTable();
        }
        public sealed partial class View : LinearLayout, FunctionAttribute, WindowConverter.QueueType, ViewSerializer, Android.Content.IDialogInterfaceOnKeyListener
        {
            /// <summary>
            /// Set by AttachModel and cleared by DetachModel.
            /// </summary>
            private XmlFileSerializer model;
            /// <summary>
            /// Set by AttachControl, which refuses a second control until DetachControl clears this
            /// field.
            /// </summary>
            private WindowConverter.NetworkSet control;

            private PageConverter.View groupListView;
            private ToolbarQueue.View htmlBrowserView;

            private global::Android.Views.View btnAtlas;
            private global::Android.Views.View btnAtlasAdd;
            private global::Android.Views.View btnFilter;
            private global::Android.Views.View btnNote;
            private global::Android.Views.View btnConvert;
            private global::Android.Views.View btnBagwa;
            private global::Android.Views.View btnBack;
            private global::Android.Views.View btnForward;
            private global::Android.Views.View btnHistoryBack;
            private global::Android.Views.View btnHistoryForward;
            private TextView btnChangeTogglesStateMenu;
            private TextView btnClearFavoritesMenu;
            private global::Android.Views.View btnSettingsMenu;
            private global::Android.Views.View btnShoppingMenu;
            private global::Android.Views.View btnZoomInMenu;
            private global::Android.Views.View btnZoomOutMenu;
            private global::Android.Views.View btnSwitchOffFilterMenu;
            private global::Android.Views.View btnFavMenu;
            private TextView clearFavoritesMessage;
            private global::Android.Views.View btnClearFavoritesOk;
            private global::Android.Views.View btnEditNoteOk;
            private EditText noteEdit;

            private QueueResolver.View keywordFilterView;
            private global::Android.App.Dialog keywordFilterDialog;
            private global::Android.App.Dialog progressDialog;
            private global::Android.App.Dialog menuDialog;
            private global::Android.App.Dialog menuClearFavoritesDialog;
            private global::Android.App.Dialog editNoteDialog;
            private LinearLayout counterBar;
            private LinearLayout toolBar;
            private LinearLayout menuDivider;
            /// <summary>
            /// Set when the menu opens. OnKey reads it to decide whether a matching key event
            /// dismisses the menu.
            /// </summary>
            private bool closeMenuDialog;
            private TextView leftCounter;
            private TextView rightCounter;
            private MethodStream topCaption;
            /// <summary>
            /// Builds the child views in order. The group list is added before the inflated bars,
            /// so it comes first among this layout's children.
            /// </summary>
            public View(global::Android.Content.Context ctx, PackageScope typefaces, MethodStream topCaption)
                : base(ctx)
            {
                this.topCaption = topCaption;
                //////////////////////////////////////////////////////////////////////////
                keywordFilterView = new QueueResolver.View(ctx, typefaces);
                keywordFilterView.LayoutParameters = new FrameLayout.LayoutParams(MenuItemHelper.UnregisterIcon(54629), MenuItemHelper.UnregisterIcon(54633));
                // The keyword filter view lives in its own dialog, whose cancel and outside-touch
                // behaviour come from looked-up flags.
                keywordFilterDialog = new global::Android.App.Dialog(ctx, MenuItemHelper.UnregisterIcon(54637));
                keywordFilterDialog.SetContentView(keywordFilterView);
                keywordFilterDialog.SetCancelable(MenuItemHelper.UnregisterIcon(54641) != 0);
                keywordFilterDialog.SetCanceledOnTouchOutside(MenuItemHelper.UnregisterIcon(54645) != 0);

                Orientation = (Orientation)MenuItemHelper.UnregisterIcon(54649);
                LayoutParameters = new LayoutParams(MenuItemHelper.UnregisterIcon(54653), MenuItemHelper.UnregisterIcon(54657));
                groupListView = new PageConverter.View(ctx) { Id = MenuItemHelper.UnregisterIcon(54661) };
                // The group list is the first child. The browser view is placed inside the group
                // list through AddRightBottomView, not added as a sibling.
                AddView(groupListView);
                groupListView.LayoutParameters = new LayoutParams(MenuItemHelper.UnregisterIcon(54665), MenuItemHelper.UnregisterIcon(54669), MenuItemHelper.arh(54673));
                // Progress dialog holding only a ProgressBar. The back and forward buttons show it
                // in list mode, and HideProgress hides it again.
                progressDialog = new global::Android.App.Dialog(ctx, MenuItemHelper.UnregisterIcon(54677));
                progressDialog.AddContentView(new ProgressBar(ctx), new LayoutParams(MenuItemHelper.UnregisterIcon(54681), MenuItemHelper.UnregisterIcon(54685)));
                progressDialog.SetCancelable(MenuItemHelper.UnregisterIcon(54689) != 0);
                htmlBrowserView = new ToolbarQueue.View(ctx) { Id = MenuItemHelper.UnregisterIcon(54693) };
                groupListView.AddRightBottomView(htmlBrowserView);
                htmlBrowserView.LayoutParameters = new FrameLayout.LayoutParams(MenuItemHelper.UnregisterIcon(54697), MenuItemHelper.UnregisterIcon(54701));
                // Inflate with a root attaches the inflated layout to this view and returns this
                // view. counterBar and toolBar therefore both refer to this, and FindViewById on
                // them searches the whole view tree.
                counterBar = (LinearLayout)((LayoutInflater)ctx.GetSystemService(ServerInvoker.UnregisterIcon(4532))).Inflate(MenuItemHelper.UnregisterIcon(54705), this);
                leftCounter = (TextView)counterBar.FindViewById(MenuItemHelper.UnregisterIcon(54709));
                rightCounter = (TextView)counterBar.FindViewById(MenuItemHelper.UnregisterIcon(54713));
                toolBar = (LinearLayout)((LayoutInflater)ctx.GetSystemService(ServerInvoker.UnregisterIcon(4532))).Inflate(MenuItemHelper.UnregisterIcon(54717), this);
                //////////////////////////////////////////////////////////////////////////
                btnAtlas = toolBar.FindViewById(MenuItemHelper.UnregisterIcon(54721));
                // The atlas buttons forward to CloseConfig with different looked-up flags. The add
                // variant also shows a hint above the group list.
                btnAtlas.Click += (sender, args) => { if (control != null) { control.CopyNetwork<ImageTable>().CloseConfig(MenuItemHelper.UnregisterIcon(54581) != 0); } };
                btnAtlas.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(54725);
                btnAtlasAdd = toolBar.FindViewById(MenuItemHelper.UnregisterIcon(54729));
                btnAtlasAdd.Click += (sender, args) => { if (control != null) { control.CopyNetwork<ImageTable>().CloseConfig(MenuItemHelper.UnregisterIcon(54585) != 0); } ShowTopHint((ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(54589)); };
                btnAtlasAdd.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(54733);
                btnFilter = toolBar.FindViewById(MenuItemHelper.UnregisterIcon(54737));
                // A short press opens the filter dialog when UpdateMenu.HideResource allows it.
                // Otherwise it shows a hint and toggles filtering through CopyOptions. A long
                // press always opens the dialog, after dismissing that hint.
                btnFilter.Click += (sender, args) =>
                {
                    if (model.LoadToolbox.UpdateMenu.HideResource())
                    {
                        // The filter view is refreshed from the model before the dialog shows, so
                        // it reflects the current filter.
                        keywordFilterView.OnContentsChanged(model.ChangeForm);
                        keywordFilterDialog.Show();
                        return;
                    }
                    ShowTopHint((ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(54593));
                    if (control != null) { control.CopyNetwork<ImageTable>().CopyOptions(); }
                };
                btnFilter.LongClick += (sender, args) => { DisableTopHint((ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(54597)); keywordFilterView.OnContentsChanged(model.ChangeForm); keywordFilterDialog.Show(); };
                //////////////////////////////////////////////////////////////////////////
                editNoteDialog = new global::Android.App.Dialog(ctx, MenuItemHelper.UnregisterIcon(54741));
                var editNoteView = (LinearLayout)((LayoutInflater)ctx.GetSystemService(ServerInvoker.UnregisterIcon(4532))).Inflate(MenuItemHelper.UnregisterIcon(54745), DockingPaneSerializer.reasonLength);
                editNoteDialog.SetContentView(editNoteView);
                editNoteView.SetMinimumWidth((int)(ProcessResolver.HideResource * MenuItemHelper.arh(54749)));
                noteEdit = (EditText)editNoteView.FindViewById(MenuItemHelper.UnregisterIcon(54753));

                btnNote = toolBar.FindViewById(MenuItemHelper.UnregisterIcon(54757));
                // Opens the note editor with the note stored for the current group. Nothing
                // happens when the group list has no ReplaceSymbol, so the OK handler below, which
                // reads ReplaceSymbol unchecked, is only reachable once one exists.
                btnNote.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    PathStack notes = model.LoadToolbox.ReplaceSymbol;
                    if (notes == null) return;
                    noteEdit.Text = notes.ListDeployment[model.ProcessDirectory];
                    editNoteDialog.Show();
                    ((TextView)editNoteView.FindViewById(MenuItemHelper.UnregisterIcon(58318))).RequestFocus();
                });
                btnNote.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(54761);
                btnEditNoteOk = editNoteView.FindViewById(MenuItemHelper.UnregisterIcon(54765));
                btnEditNoteOk.Click += (sender, args) =>
                {
                    editNoteDialog.Dismiss();
                    if (control != null) { control.CopyNetwork<ImageTable>().LoadServer(noteEdit.Text); }
                    // After saving, the note button's selected state shows whether the notes for
                    // the current group contain a looked-up value.
                    btnNote.Selected = model.LoadToolbox.ReplaceSymbol.ToggleTreeNode[model.ProcessDirectory].Contains(MenuItemHelper.UnregisterIcon(54601));
                };
                // Clears only the edit field; nothing is saved until OK is pressed.
                editNoteView.FindViewById(MenuItemHelper.UnregisterIcon(54769)).Click += (sender, args) => { noteEdit.Text = ""; };
                // Searches for the selected note text, then presses OK, which saves the note and
                // dismisses the dialog. The text is read before OK runs.
                editNoteView.FindViewById(MenuItemHelper.UnregisterIcon(54773)).Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    string text = GetSelectedText();
                    if (control != null) { control.CopyNetwork<ImageTable>().TestDirectory(text, MenuItemHelper.UnregisterIcon(54605) != 0); }
                    btnEditNoteOk.PerformClick();
                });
                // Same search with a different flag; this one leaves the dialog open and the note
                // unsaved.
                editNoteView.FindViewById(MenuItemHelper.UnregisterIcon(54777)).Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    string text = GetSelectedText();
                    if (control != null) { control.CopyNetwork<ImageTable>().TestDirectory(text, MenuItemHelper.UnregisterIcon(54609) != 0); }
                });
                // Both convert buttons call ExitStore. They differ only in the looked-up flag,
                // which chooses between the current group and a fixed id.
                btnConvert = toolBar.FindViewById(MenuItemHelper.UnregisterIcon(54781));
                btnConvert.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    if (control != null) { control.CopyNetwork<ImageTable>().ExitStore(MenuItemHelper.UnregisterIcon(54613) != 0); }
                });
                btnBagwa = toolBar.FindViewById(MenuItemHelper.UnregisterIcon(54785));
                btnBagwa.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    if (control != null) { control.CopyNetwork<ImageTable>().ExitStore(MenuItemHelper.UnregisterIcon(54617) != 0); }
                });
                //////////////////////////////////////////////////////////////////////////
                btnHistoryBack = toolBar.FindViewById(MenuItemHelper.UnregisterIcon(54789));
                // The history buttons map to ClearAction (back) and BatchBuildImage (forward),
                // which reach the model's CloneWindow and ReduceAspect.
                btnHistoryBack.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    if (control != null) { control.CopyNetwork<ImageTable>().ClearAction(); }
                });
                btnHistoryBack.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(54793);
                btnHistoryForward = toolBar.FindViewById(MenuItemHelper.UnregisterIcon(54797));
                btnHistoryForward.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    if (control != null) { control.CopyNetwork<ImageTable>().BatchBuildImage(); }
                });
                btnHistoryForward.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(54801);
                btnBack = toolBar.FindViewById(MenuItemHelper.UnregisterIcon(54805));
                // In list mode the progress dialog is shown before stepping. SplitPane, called
                // back by the group list control, hides it again.
                btnBack.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    if (model.ConnectPlugin) { progressDialog.Show(); }
                    if (control != null) { control.CopyNetwork<ImageTable>().RemoveBitmap(MenuItemHelper.UnregisterIcon(54621) != 0); }
                });
                btnForward = toolBar.FindViewById(MenuItemHelper.UnregisterIcon(54809));
                btnForward.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    if (model.ConnectPlugin) { progressDialog.Show(); }
                    if (control != null) { control.CopyNetwork<ImageTable>().RemoveBitmap(MenuItemHelper.UnregisterIcon(54625) != 0); }
                });
                //////////////////////////////////////////////////////////////////////////
                menuDialog = new global::Android.App.Dialog(ctx, MenuItemHelper.UnregisterIcon(54813));
                var menuView = (LinearLayout)((LayoutInflater)ctx.GetSystemService(ServerInvoker.UnregisterIcon(4532))).Inflate(MenuItemHelper.UnregisterIcon(54817), DockingPaneSerializer.reasonLength);
                menuDialog.SetContentView(menuView);
                menuDialog.SetOnKeyListener(this);

                btnSettingsMenu = menuView.FindViewById(MenuItemHelper.UnregisterIcon(54821));
                btnSettingsMenu.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    menuDialog.Dismiss();
                    if (control != null) { control.CopyNetwork<ImageTable>().AddOutline(); }
                });
                btnShoppingMenu = menuView.FindViewById(MenuItemHelper.UnregisterIcon(54825));
                btnShoppingMenu.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    menuDialog.Dismiss();
                    if (control != null) { control.CopyNetwork<ImageTable>().UncheckTextFile(); }
                });
                btnChangeTogglesStateMenu = (TextView)menuView.FindViewById(MenuItemHelper.UnregisterIcon(54829));
                // Toggles the browser state for the current mode without dismissing the menu.
                btnChangeTogglesStateMenu.Click += new System.EventHandler(
                    delegate(object sender, System.EventArgs args)
                    {
                        model.CloseProject.CloneOutline(model.ClearControl);
                    });
                btnFavMenu = menuView.FindViewById(MenuItemHelper.UnregisterIcon(54833));
                // Adds the current group through AllocateCommand; the menu stays open.
                btnFavMenu.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    if (control != null) { control.CopyNetwork<ImageTable>().AllocateCommand(); }
                });
                btnClearFavoritesMenu = (TextView)menuView.FindViewById(MenuItemHelper.UnregisterIcon(54837));
                // Clearing favourites opens a confirmation instead of acting at once.
                btnClearFavoritesMenu.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    menuDialog.Dismiss();
                    OnClearFavsClick();
                });
                btnSwitchOffFilterMenu = (TextView)menuView.FindViewById(MenuItemHelper.UnregisterIcon(54841));
                // Sets the keyword filter flag and reapplies the filter to the group list.
                btnSwitchOffFilterMenu.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    menuDialog.Dismiss();
                    if (control != null) { control.CopyNetwork<ImageTable>().UpdateDockingPane(); }
                });
                // The zoom buttons leave the menu open, so they can be pressed repeatedly.
                btnZoomInMenu = menuView.FindViewById(MenuItemHelper.UnregisterIcon(54845));
                btnZoomInMenu.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    if (control != null) { control.CopyNetwork<ImageTable>().FormatBitmap(); }
                });
                btnZoomOutMenu = menuView.FindViewById(MenuItemHelper.UnregisterIcon(54849));
                btnZoomOutMenu.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    if (control != null) { control.CopyNetwork<ImageTable>().TestDevice(); }
                });

                menuDivider = (LinearLayout)menuView.FindViewById(MenuItemHelper.UnregisterIcon(54853));
                //////////////////////////////////////////////////////////////////////////
                menuClearFavoritesDialog = new global::Android.App.Dialog(ctx, MenuItemHelper.UnregisterIcon(54857));
                var menuClearFavoritesView = (LinearLayout)((LayoutInflater)ctx.GetSystemService(ServerInvoker.UnregisterIcon(4532))).Inflate(MenuItemHelper.UnregisterIcon(54861), DockingPaneSerializer.reasonLength);
                menuClearFavoritesDialog.SetContentView(menuClearFavoritesView);
                clearFavoritesMessage = (TextView)menuClearFavoritesView.FindViewById(MenuItemHelper.UnregisterIcon(54865));

                btnClearFavoritesOk = menuClearFavoritesView.FindViewById(MenuItemHelper.UnregisterIcon(54869));
                // Clearing proceeds only for the two modes tested here, the same pair
                // OnClearFavsClick uses to pick its message.
                btnClearFavoritesOk.Click += new System.EventHandler(delegate(object sender, System.EventArgs args)
                {
                    menuClearFavoritesDialog.Dismiss();
                    if (ControlLayout.UnregisterIcon(model.ClearControl, ServerInvoker.UnregisterIcon(10156)) || ControlLayout.UnregisterIcon(model.ClearControl, ServerInvoker.UnregisterIcon(10143)))
                    {
                        if (control != null) { control.CopyNetwork<ImageTable>().CleanPackage(); }
                    }
                });
            }
            /// <summary>
            /// The Impl properties expose the concrete view types. The three properties after them
            /// return the same objects typed as QueueType for FunctionAttribute.
            /// </summary>
            public ToolbarQueue.View HtmlBrowserViewImpl
            {
                get
                {
                    return htmlBrowserView;
                }
            }
            public PageConverter.View GroupListViewImpl
            {
                get
                {
                    return groupListView;
                }
            }
            public QueueResolver.View KeywordFilterViewImpl
            {
                get
                {
                    return keywordFilterView;
                }
            }
            public WindowConverter.QueueType GroupListView
            {
                get
                {
                    return groupListView;
                }
            }
            public WindowConverter.QueueType HtmlBrowserView
            {
                get
                {
                    return htmlBrowserView;
                }
            }
            public WindowConverter.QueueType KeywordFilterView
            {
                get
                {
                    return keywordFilterView;
                }
            }
            /// <summary>
            /// Three checks run in order, and each throws: a null control, a control whose
            /// CopyNetwork&lt;ImageTable&gt;() is null (WindowConverter.DriveEventArgs), and a
            /// control already attached. If the view is already on screen, the control is activated
            /// at once through UnregisterIcon, since OnVisibilityChanged reports changes and none
            /// is pending.
            /// </summary>
            public void AttachControl(WindowConverter.NetworkSet control)
            {
                if (control == null)
                {
                    throw new ArgumentNullException();
                }
                if (control.CopyNetwork<ImageTable>() == null)
                {
                    throw new WindowConverter.DriveEventArgs();
                }
                if (this.control != null)
                {
                    throw new InvalidOperationException();
                }
                this.control = control;
                if (IsShown)
                {
                    this.control.CopyNetwork<ImageTable>().UnregisterIcon();
                }
            }
            /// <summary>
            /// Detaches the child views before clearing control. Afterwards, button calls to the
            /// control are skipped, but buttons that read model still run.
            /// </summary>
            public void DetachControl()
            {
                groupListView.DetachControl();
                htmlBrowserView.DetachControl();
                keywordFilterView.DetachControl();

                control = null;
            }
            /// <summary>
            /// Replaces any previous model without detaching it. The children attach to the
            /// matching sub-models through the interface properties, and Invalidate requests a
            /// redraw.
            /// </summary>
            public void AttachModel(XmlFileSerializer model)
            {
                if (model == null)
                {
                    throw new ArgumentNullException();
                }
                this.model = model;
                groupListView.AttachModel(this.model.LoadToolbox);
                htmlBrowserView.AttachModel(this.model.CloseProject);
                keywordFilterView.AttachModel(this.model.ChangeForm);

                Invalidate();
            }
            public void DetachModel()
            {
                groupListView.DetachModel();
                htmlBrowserView.DetachModel();
                keywordFilterView.DetachModel();

                model = null;
            }
            /// <summary>
            /// IsShown is true only when this view and all its ancestors are visible. The control
            /// is therefore activated or deactivated whenever the effective visibility changes,
            /// whichever view in the chain changed.
            /// </summary>
            protected override void OnVisibilityChanged(global::Android.Views.View changedView, ViewStates visibility)
            {
                base.OnVisibilityChanged(changedView, visibility);
                if (control != null)
                {
                    if (IsShown)
                    {
                        control.CopyNetwork<ImageTable>().UnregisterIcon();
                    }
                    else
                    {
                        control.CopyNetwork<ImageTable>().PrintPartition();
                    }
                }
            }
            /// <summary>
            /// Refreshes the view after a model change. It reads this.model, not the argument, so a
            /// model must be attached. The filter dialog is closed and the filter button shows
            /// whether filtering is on. The caption's filter indicator is on when filtering is
            /// active or, failing that, when the group list's filter text is longer than a
            /// looked-up length.
            /// </summary>
            public void OnContentsChanged(XmlFileSerializer model)
            {
                keywordFilterDialog.Dismiss();
                btnFilter.Selected = this.model.ChangeForm.BatchBuildDrive;
                topCaption.OrderOptions(this.model.ChangeForm.BatchBuildDrive ? MenuItemHelper.UnregisterIcon(54133) != 0 : this.model.LoadToolbox.UpdateMenu.PrintPartition.Length > MenuItemHelper.UnregisterIcon(54129));
                // The group list receives the list-mode flag and the current group id.
                groupListView.ChangeViewMode(this.model.ConnectPlugin, this.model.ProcessDirectory);
                UpdateButtonBar();
                OnHtmlUpdated();
            }
            /// <summary>
            /// The atlas, note and Bagwa buttons show only where the model allows them. The history
            /// buttons follow the history, and the group buttons follow whether the control can
            /// step in each direction.
            /// </summary>
            private void UpdateButtonBar()
            {
                // LoadClient depends on mode and on whether the current group is in
                // ConnectionStream.UnregisterIcon, so it can change whenever the group changes.
                btnAtlas.Visibility = model.LoadClient ? ViewStates.Visible : ViewStates.Gone;
                btnAtlasAdd.Visibility = model.LoadClient ? ViewStates.Visible : ViewStates.Gone;
                btnNote.Visibility = model.UpdateEditor ? ViewStates.Visible : ViewStates.Gone;
                btnConvert.Visibility = model.HidePlugin() ? ViewStates.Visible : ViewStates.Gone;
                btnBagwa.Visibility = model.HidePlugin() ? ViewStates.Visible : ViewStates.Gone;
                btnHistoryBack.Enabled = model.BuildStream.DetachPartition;
                btnHistoryForward.Enabled = model.BuildStream.HideConfig;
                // Without a control, the back and forward buttons keep their previous enabled
                // state.
                if (control != null)
                {
                    // HideWindow(false) asks whether a step backward is possible; HideWindow(true)
                    // asks the same for forward.
                    btnBack.Enabled = control.CopyNetwork<ImageTable>().HideWindow(false);
                    btnForward.Enabled = control.CopyNetwork<ImageTable>().HideWindow(true);
                }
            }
            /// <summary>
            /// Runs when the shown group changes. The caption takes the new title while the view is
            /// visible, and the toolbar follows the new position.
            /// </summary>
            public void OnHtmlUpdated()
            {
                // OpenProcess runs before InsertImage is read because it recomputes the title.
                model.OpenProcess();
                if (Visibility == ViewStates.Visible)
                {
                    topCaption.UnregisterIcon(model.InsertImage);
                }
                UpdateButtonBar();
            }
            public void HideProgress()
            {
                // Hide keeps the dialog for reuse instead of dismissing it.
                progressDialog.Hide();
            }
            /// <summary>
            /// Positions a hint relative to the group list on screen. GetLocationOnScreen fills the
            /// array with x and y. The horizontal value combines x, the list width and
            /// ProcessResolver.HideResource with looked-up divisors. The vertical value is
            /// ProcessResolver.OrderOptions minus the list's bottom edge on screen.
            /// </summary>
            public void ShowTopHint(ActionTree.ProcessHelper id)
            {
                int[] location = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(54417));
                groupListView.GetLocationOnScreen(location);
                topCaption.CloseConfig(id, (GravityFlags)MenuItemHelper.UnregisterIcon(54421), (location[MenuItemHelper.UnregisterIcon(54425)] + groupListView.Width / MenuItemHelper.UnregisterIcon(54429) - ProcessResolver.HideResource / MenuItemHelper.UnregisterIcon(54433)) / MenuItemHelper.UnregisterIcon(54437), ProcessResolver.OrderOptions - location[MenuItemHelper.UnregisterIcon(54441)] - groupListView.Height);
            }
            public void DisableTopHint(ActionTree.ProcessHelper id)
            {
                topCaption.UpdateBookmark(id);
            }
            /// <summary>
            /// Nothing happens without a current group list item. The message is picked from two
            /// resource strings by mode and filled with the item's text, and the menu is closed
            /// before the confirmation shows.
            /// </summary>
            public void OnClearFavsClick()
            {
                if (model.LoadToolbox.CopyPlugin.Value == null)
                {
                    return;
                }
                if (ControlLayout.UnregisterIcon(model.ClearControl, ServerInvoker.UnregisterIcon(10156)) || ControlLayout.UnregisterIcon(model.ClearControl, ServerInvoker.UnregisterIcon(10143)))
                {
                    clearFavoritesMessage.Text = string.Format(Context.Resources.GetString(MenuItemHelper.UnregisterIcon(54445)), model.LoadToolbox.CopyPlugin.Value.UnregisterIcon);
                }
                else
                {
                    clearFavoritesMessage.Text = string.Format(Context.Resources.GetString(MenuItemHelper.UnregisterIcon(54449)), model.LoadToolbox.CopyPlugin.Value.UnregisterIcon);
                }
                menuDialog.Dismiss();
                menuClearFavoritesDialog.Show();
            }
            /// <summary>
            /// Places and shows the menu. For a hardware button, gravity depends on screen
            /// rotation: Rotation0 and one looked-up rotation share the first gravity, a second
            /// looked-up rotation gets another, and everything else gets a third; the Y offset is
            /// fixed. For the on-screen button, gravity is fixed and Y comes from a dimension
            /// resource.
            /// </summary>
            public void OnActionMenuButtonClicked(bool hardwareButton, SurfaceOrientation rotation)
            {
                WindowManagerLayoutParams attributes = menuDialog.Window.Attributes;
                if (hardwareButton)
                {
                    if (rotation == SurfaceOrientation.Rotation0 || (int)rotation == MenuItemHelper.UnregisterIcon(54453))
                    {
                        attributes.Gravity = (GravityFlags)MenuItemHelper.UnregisterIcon(54457);
                    }
                    else if ((int)rotation == MenuItemHelper.UnregisterIcon(54461))
                    {
                        attributes.Gravity = (GravityFlags)MenuItemHelper.UnregisterIcon(54465);
                    }
                    else
                    {
                        attributes.Gravity = (GravityFlags)MenuItemHelper.UnregisterIcon(54469);
                    }
                    attributes.Y = MenuItemHelper.UnregisterIcon(54473);
                }
                else
                {
                    attributes.Gravity = (GravityFlags)MenuItemHelper.UnregisterIcon(54477);
                    attributes.Y = (int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(54481));
                }
                // The attributes are assigned back to the window, because changes to the copy read
                // above take effect only on assignment.
                menuDialog.Window.Attributes = attributes;
                menuDialog.Show();
                // Arms closeMenuDialog for the first matching key event after the menu opens.
                closeMenuDialog = MenuItemHelper.UnregisterIcon(54485) != 0;
            }
            /// <summary>
            /// Only two looked-up key codes are handled. For those, the dialog is dismissed when
            /// closeMenuDialog is set, and the flag is then overwritten with a looked-up value, so
            /// later events follow that value. Any other key gets a separate looked-up return
            /// value.
            /// </summary>
            public bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e)
            {
                if ((int)keyCode == MenuItemHelper.UnregisterIcon(54489) || (int)keyCode == MenuItemHelper.UnregisterIcon(54493))
                {
                    if (closeMenuDialog)
                    {
                        dialog.Dismiss();
                    }
                    closeMenuDialog = MenuItemHelper.UnregisterIcon(54497) != 0;
                    return MenuItemHelper.UnregisterIcon(54501) != 0;
                }
                return MenuItemHelper.UnregisterIcon(54505) != 0;
            }
            /// <summary>
            /// Outside list mode, Back first goes to the browser, and if ClosePic handles it the
            /// control is not asked. Otherwise UnregisterComponent decides, and without a control a
            /// looked-up value is returned.
            /// </summary>
            public bool OnActionBackButtonClicked()
            {
                if (!model.ConnectPlugin)
                {
                    if (htmlBrowserView.ClosePic())
                    {
                        return MenuItemHelper.UnregisterIcon(54509) != 0;
                    }
                }
                if (control != null)
                {
                    return control.CopyNetwork<ImageTable>().UnregisterComponent();
                }
                return MenuItemHelper.UnregisterIcon(54513) != 0;
            }
            /// <summary>
            /// Chooses a help pane by mode. A mode matching the first test returns early without
            /// help. Each of the three later tests that matches overwrites paneId, so the last
            /// match wins, and a mode matching none keeps the looked-up default. The pane id then
            /// goes to ToggleTreeNode, which sends a scheme built from the same key as the
            /// early-return test.
            /// </summary>
            public bool OnActionHelpButtonClicked()
            {
                if (ControlLayout.UnregisterIcon(model.ClearControl, ServerInvoker.UnregisterIcon(10188)))
                {
                    return MenuItemHelper.UnregisterIcon(54517) != 0;
                }
                AddinSerializer paneId = (AddinSerializer)MenuItemHelper.UnregisterIcon(54521);
                if (ControlLayout.UnregisterIcon(model.ClearControl, ServerInvoker.UnregisterIcon(10143)))
                {
                    paneId = (AddinSerializer)MenuItemHelper.UnregisterIcon(54525);
                }
                if (ControlLayout.UnregisterIcon(model.ClearControl, ServerInvoker.UnregisterIcon(10156)))
                {
                    paneId = (AddinSerializer)MenuItemHelper.UnregisterIcon(54529);
                }
                if (ControlLayout.UnregisterIcon(model.ClearControl, ServerInvoker.UnregisterIcon(10173)))
                {
                    paneId = (AddinSerializer)MenuItemHelper.UnregisterIcon(54533);
                }
                if (control != null)
                {
                    control.CopyNetwork<ImageTable>().ToggleTreeNode((int)paneId);
                }
                return MenuItemHelper.UnregisterIcon(54537) != 0;
            }
            /// <summary>
            /// Runs when the tab appears. While visible, the caption text is set, and the caption's
            /// other flag depends on whether the group list position exceeds a looked-up value or
            /// list mode is off. The filter indicator follows the same rule as in
            /// OnContentsChanged.
            /// </summary>
            public void OnTabShow()
            {
                model.OpenProcess();
                if (Visibility == ViewStates.Visible)
                {
                    topCaption.UnregisterIcon(model.InsertImage);
                    if (model.LoadToolbox.ClosePage > MenuItemHelper.UnregisterIcon(54541) || !model.ConnectPlugin)
                    {
                        topCaption.PrintPartition(MenuItemHelper.UnregisterIcon(54545) != 0);
                    }
                    else
                    {
                        topCaption.PrintPartition(MenuItemHelper.UnregisterIcon(54549) != 0);
                    }
                }
                bool showFilter = model.ChangeForm.BatchBuildDrive ? MenuItemHelper.UnregisterIcon(54557) != 0 : model.LoadToolbox.UpdateMenu.PrintPartition.Length > MenuItemHelper.UnregisterIcon(54553);
                topCaption.OrderOptions(showFilter);
            }
            /// <summary>
            /// Sets both caption flags to looked-up values when the tab is hidden.
            /// </summary>
            public void OnTabHide()
            {
                topCaption.PrintPartition(MenuItemHelper.UnregisterIcon(54561) != 0);
                topCaption.OrderOptions(MenuItemHelper.UnregisterIcon(54565) != 0);
            }
            /// <summary>
            /// Returns the note from a looked-up start to its end, unless the field has focus and a
            /// non-empty selection. Selection ends can come in either order, so min and max are
            /// taken. For example, selecting backwards from 7 to 3 gives start 3 and end 7, so
            /// Substring(3, 4) returns four characters, provided both ends lie above the looked-up
            /// floors.
            /// </summary>
            private string GetSelectedText()
            {
                int start = MenuItemHelper.UnregisterIcon(54569);
                int end = noteEdit.Text.Length;
                if (noteEdit.HasFocus)
                {
                    int selectionStart = noteEdit.SelectionStart;
                    int selectionEnd = noteEdit.SelectionEnd;
                    if (selectionStart != selectionEnd)
                    {
                        start = Math.Max(MenuItemHelper.UnregisterIcon(54573), Math.Min(selectionStart, selectionEnd));
                        end = Math.Max(MenuItemHelper.UnregisterIcon(54577), Math.Max(selectionStart, selectionEnd));
                    }
                }
                // Substring throws when start or length fall outside the text, which is why the
                // ordering and floors above matter.
                return noteEdit.Text.Substring(start, end - start);
            }
        }
        /// <summary>
        /// Controller that ties TreeNodeService to the View. ListDeployment creates one child
        /// control per sub-model and wires their callbacks back here, and outgoing actions go
        /// through handlers set by the ResolveSolution overloads. Each handler call is skipped
        /// while that handler is null. The repeated cast to the base LineService type reaches its
        /// ResolveSolution property (the model) and its View property, because methods here also
        /// use the name ResolveSolution.
        /// </summary>
        public sealed class NodeResolver : WindowConverter.LineService<TreeNodeService, FunctionAttribute>, DialogFactory, WindowConverter.NetworkSet, ImageTable
        {
            private PageConverter.PathLoader groupListControl;
            private ToolbarQueue.ConfigService browserControl;
            private QueueResolver.CommandSet filterControl;
            public delegate void EmulatorCollection();
            /// <summary>
            /// Search handler; it receives the text and the showAtlas flag.
            /// </summary>
            public delegate void StubInvoker(string text, bool showAtlas);
            /// <summary>
            /// Scheme handler taking a scheme string and a group id. Help and convert both use it.
            /// </summary>
            public delegate void XmlFileList(string scheme, int groupId);
            private EmulatorCollection settingsHandler;
            private EmulatorCollection shoppingHandler;
            private XmlFileList helpHandler;
            private StubInvoker searchHandler;
            private XmlFileList convertHandler;
            private ToolbarQueue.ConfigService.IconOptions openHandler;
            public NodeResolver(TreeNodeService model, FunctionAttribute view) : base(model, view)
            {
            }
            /// <summary>
            /// The same scheme handler serves help (ToggleTreeNode) and convert (ExitStore).
            /// </summary>
            public void ResolveSolution(ToolbarQueue.ConfigService.IconOptions openHandler, XmlFileList schemeHandler)
            {
                this.openHandler = openHandler;
                helpHandler = schemeHandler;
                convertHandler = schemeHandler;
            }
            public void ResolveSolution(EmulatorCollection settingsHandler, EmulatorCollection shoppingHandler)
            {
                this.settingsHandler = settingsHandler;
                this.shoppingHandler = shoppingHandler;
            }
            public void ResolveSolution(StubInvoker searchHandler)
            {
                this.searchHandler = searchHandler;
            }
            /// <summary>
            /// These properties return null until ListDeployment has created the child controls.
            /// </summary>
            public WindowConverter.NetworkSet NavigateQueue
            {
                get
                {
                    return groupListControl;
                }
            }
            public WindowConverter.NetworkSet DisposeAssembly
            {
                get
                {
                    return browserControl;
                }
            }
            public WindowConverter.NetworkSet UncheckAddin
            {
                get
                {
                    return filterControl;
                }
            }
            public ToolbarQueue.ConfigService BrowserControl
            {
                get
                {
                    return browserControl;
                }
            }
            /// <summary>
            /// ImageTable activation: forwards to the model's DialogSite EditDirectory. The View
            /// calls UnregisterIcon on its ImageTable when it becomes shown and PrintPartition when
            /// it is hidden.
            /// </summary>
            public void UnregisterIcon()
            {
                ((WindowConverter.DialogSite)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution).EditDirectory();
            }
            /// <summary>
            /// ImageTable deactivation: forwards to the model's DialogSite EnableRegistry.
            /// </summary>
            public void PrintPartition()
            {
                ((WindowConverter.DialogSite)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution).EnableRegistry();
            }
            /// <summary>
            /// Creates the child controls from the model's sub-models and the view's child views,
            /// then registers callbacks. The group list control reports to ResolveSolution and
            /// ChangeQueue (both SymbolSite), RegisterDockingPane, three PluginService methods and
            /// RemoveBitmap. The browser control also reports to RemoveBitmap, and the filter
            /// control to ResolveSolution(VectorSite). Last, one of the model's ClosePlugin
            /// overloads is registered as a LineScope callback on the keyword filter model.
            /// </summary>
            protected override void ListDeployment()
            {
                groupListControl = new PageConverter.PathLoader(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel, ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).View.GroupListView);
                groupListControl.ResolveSolution(new PageConverter.PathLoader.SymbolSite(ResolveSolution), new PageConverter.PathLoader.SymbolSite(ChangeQueue), new PageConverter.PathLoader.DeploymentInvoker(RegisterDockingPane), new PageConverter.PathLoader.PluginService(UncheckForm), new PageConverter.PathLoader.PluginService(RemoveReference), new PageConverter.PathLoader.PluginService(SplitPane));
                groupListControl.ResolveSolution(new PageConverter.PathLoader.ImageScope(RemoveBitmap));
                browserControl = new ToolbarQueue.ConfigService(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.BrowserModel, ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).View.HtmlBrowserView);
                browserControl.ResolveSolution(new ToolbarQueue.ConfigService.XmlFileInfo(RemoveBitmap));
                filterControl = new QueueResolver.CommandSet(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.KeywordFilterModel, ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).View.KeywordFilterView);
                filterControl.ResolveSolution(new QueueResolver.CommandSet.IconInvoker(ResolveSolution));
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.KeywordFilterModel.ClosePlugin(new QueueResolver.DeploymentAttribute.LineScope(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ClosePlugin));
            }
            protected override void SaveStub()
            {
                // Registers this controller under ImageTable. View.AttachControl throws unless
                // CopyNetwork<ImageTable>() on its control returns non-null.
                this.AddService<ImageTable>(this);
            }
            protected override void EditPartition()
            {
                // Only the open handler is dropped. After this, CloseConfig, ChangeQueue and
                // ResolveSolution(DiskTree) no longer send requests, while the other handlers stay
                // in place.
                openHandler = null;
            }
            public void ResolveSolution(DiskTree request)
            {
                if (openHandler != null)
                {
                    openHandler(request);
                }
            }
            /// <summary>
            /// Group list selection. The group is found by a linear search in UncheckTextFile, and
            /// TestDevice and FormatBitmap are read at the same position, so they must be at least
            /// as long. An id that is not found is ignored. A TestDevice entry moves the list to
            /// the group through ClosePlugin(int, ViewConverter). Any other entry opens the group
            /// with showAll taken from FormatBitmap and then sets ConnectPlugin to a looked-up
            /// value.
            /// </summary>
            public void ResolveSolution(PageConverter.PaneQueue groupList, int groupId)
            {
                if (groupList == null || groupList.ReplaceSymbol == null)
                {
                    return;
                }
                int index = MenuItemHelper.UnregisterIcon(54873);
                while (index < ((IReadOnlyCollection<int>)groupList.ReplaceSymbol.UncheckTextFile).Count && groupList.ReplaceSymbol.UncheckTextFile[index] != groupId)
                {
                    index += MenuItemHelper.UnregisterIcon(54877);
                }
                if (index >= ((IReadOnlyCollection<int>)groupList.ReplaceSymbol.UncheckTextFile).Count)
                {
                    return;
                }
                int position = index;
                if (groupList.ReplaceSymbol.TestDevice[position])
                {
                    ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ClosePlugin(groupList.ReplaceSymbol.UncheckTextFile[position], (ViewConverter)MenuItemHelper.UnregisterIcon(54881));
                    return;
                }
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ClosePlugin(groupList.ReplaceSymbol.UncheckTextFile[position], (int)groupList.ReplaceSymbol.FormatBitmap[position] == MenuItemHelper.UnregisterIcon(54885));
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ConnectPlugin = MenuItemHelper.UnregisterIcon(54889) != 0;
            }
            /// <summary>
            /// Builds a DiskTree request for one group, passes it to the open handler, then shows a
            /// hint. The mode test returns early for one mode. A group with an entry in
            /// UnregisterIconNames is parsed from that entry. Other groups get a single
            /// MenuItemSite, and the parent's caption is appended to the title when the mapped id
            /// differs and the list holds a caption for it. CloseDrive must hold a caption for
            /// groupId itself.
            /// </summary>
            public void ChangeQueue(PageConverter.PaneQueue groupList, int groupId)
            {
                if (groupList == null || groupList.ReplaceSymbol == null)
                {
                    return;
                }
                if (FunctionDesigner.UnregisterIcon(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ClearControl, ServerInvoker.UnregisterIcon(10143)))
                {
                    return;
                }
                DiskTree request = new DiskTree();
                request.od = new List<MenuItemSite>();
                if (ConnectionStream.UnregisterIconNames.ContainsKey(groupId))
                {
                    // The parsed request replaces the one built above, including its od list.
                    request = FormDictionary.UnregisterIcon(QueueSettings.UnregisterIcon(ConnectionStream.UnregisterIconNames[groupId], MenuItemHelper.UnregisterIcon(54893) != 0));
                    ComponentScope groupCaption = groupList.CloseDrive[groupId];
                    request.reasonLength = groupCaption.UnregisterIcon;
                    if (groupCaption.PrintPartition != null)
                    {
                        if (groupCaption.PrintPartition.Length != 0)
                        {
                            // A second caption part is added only when it is non-null and
                            // non-empty; otherwise the title is the first part alone.
                            request.reasonLength = PaneType.UnregisterIcon(request.reasonLength, ServerInvoker.UnregisterIcon(1727520), groupCaption.PrintPartition, ServerInvoker.UnregisterIcon(9516));
                        }
                    }
                }
                else
                {
                    MenuItemSite item = new MenuItemSite();
                    // The mapped id falls back to groupId itself when
                    // ConnectionStream.UnregisterIcon has no entry for it.
                    item.reasonLength = ConnectionStream.UnregisterIcon.ContainsKey(groupId) ? ConnectionStream.UnregisterIcon[groupId] : groupId;
                    item.oo = (MelveRix.AtlasVisualStyle)MenuItemHelper.UnregisterIcon(54897);
                    item.om = (MelveRix.SymmetryRefEnum)MenuItemHelper.UnregisterIcon(54901);
                    request.od.Add(item);
                    ComponentScope groupCaption = groupList.CloseDrive[groupId];
                    request.reasonLength = groupCaption.UnregisterIcon;
                    if (groupCaption.PrintPartition != null)
                    {
                        if (groupCaption.PrintPartition.Length != 0)
                        {
                            request.reasonLength = PaneType.UnregisterIcon(request.reasonLength, ServerInvoker.UnregisterIcon(1727520), groupCaption.PrintPartition, ServerInvoker.UnregisterIcon(9516));
                        }
                    }
                    // Parent text is gathered only for a mapped id that differs and has a caption.
                    // An empty parent text leaves the title unchanged.
                    if (item.reasonLength != groupId)
                    {
                        if (groupList.CloseDrive.ContainsKey(item.reasonLength))
                        {
                            ComponentScope parentCaption = groupList.CloseDrive[item.reasonLength];
                            string parentText = "";
                            if (parentCaption.UnregisterIcon != null)
                            {
                                if (parentCaption.UnregisterIcon.Length != 0)
                                {
                                    parentText = RegistryAttribute.UnregisterIcon(parentText, parentCaption.UnregisterIcon);
                                }
                            }
                            if (parentCaption.PrintPartition != null)
                            {
                                if (parentCaption.PrintPartition.Length != 0)
                                {
                                    parentText = PaneType.UnregisterIcon(parentText, ServerInvoker.UnregisterIcon(1727520), parentCaption.PrintPartition, ServerInvoker.UnregisterIcon(9516));
                                }
                            }
                            if (parentText.Length != 0)
                            {
                                request.reasonLength = ActivatorType.UnregisterIcon(request.reasonLength, ServerInvoker.UnregisterIcon(1717885), parentText);
                            }
                        }
                    }
                }
                request.addressToken = MenuItemHelper.UnregisterIcon(54905) != 0;
                request.oc = MenuItemHelper.UnregisterIcon(54909) != 0;
                request.nodeInstance = MenuItemHelper.UnregisterIcon(54913) != 0;
                // The request is built even without an open handler, and in that case it is
                // dropped here.
                if (openHandler == null)
                {
                    return;
                }
                openHandler(request);
                ((View)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).View).ShowTopHint((ActionTree.ProcessHelper)MenuItemHelper.UnregisterIcon(54917));
            }
            /// <summary>
            /// Path navigation. Outside list mode, the call only switches ConnectPlugin to a
            /// looked-up value and returns without using index. In list mode, when the model's
            /// Connect path has more entries than a looked-up count, the entry at index is moved to
            /// through ClosePlugin(int, ViewConverter). The id is read from the model's group list;
            /// the groupList argument is only null-checked.
            /// </summary>
            public void RegisterDockingPane(PageConverter.PaneQueue groupList, int index)
            {
                if (groupList == null || groupList.ReplaceSymbol == null)
                {
                    return;
                }
                if (!((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ConnectPlugin)
                {
                    ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ConnectPlugin = MenuItemHelper.UnregisterIcon(54921) != 0;
                    return;
                }
                if (((IReadOnlyCollection<int>)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.Connect).Count > MenuItemHelper.UnregisterIcon(54925))
                {
                    // index comes from the caller; UnregisterComponent passes a position counted
                    // from the end of Connect.
                    int groupId = ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.Connect[index];
                    ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ClosePlugin(groupId, (ViewConverter)MenuItemHelper.UnregisterIcon(54929));
                }
            }
            /// <summary>
            /// History back through the model's CloneWindow; skipped when there is no model.
            /// </summary>
            public void ClearAction()
            {
                if (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution != null)
                {
                    ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.CloneWindow();
                }
            }
            /// <summary>
            /// History forward through the model's ReduceAspect; skipped when there is no model.
            /// </summary>
            public void BatchBuildImage()
            {
                if (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution != null)
                {
                    ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ReduceAspect();
                }
            }
            /// <summary>
            /// Settings and shopping actions only call their handlers; the menu buttons dismiss the
            /// menu before calling them.
            /// </summary>
            public void AddOutline()
            {
                if (settingsHandler != null)
                {
                    settingsHandler();
                }
            }
            public void UncheckTextFile()
            {
                if (shoppingHandler != null)
                {
                    shoppingHandler();
                }
            }
            public void TestDirectory(string text, bool showAtlas)
            {
                if (searchHandler != null)
                {
                    searchHandler(text, showAtlas);
                }
            }
            /// <summary>
            /// Hides the progress dialog shown by the back and forward buttons. The cast requires
            /// the view to be the View type defined in this file.
            /// </summary>
            public void SplitPane()
            {
                if (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution != null)
                {
                    ((View)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).View).HideProgress();
                }
            }
            /// <summary>
            /// Steps to the neighbouring group. HideWindow is checked first, and its early returns
            /// cover a current group that is missing or at either end. Outside list mode, the
            /// neighbour's id is taken from the adapter and handled as in
            /// ResolveSolution(PaneQueue, int). In list mode the step is taken within
            /// UpdateBookmark. An entry whose Value is false is first requested through atd, and an
            /// entry in range is then moved to with ClosePlugin(int, ViewConverter).
            /// </summary>
            public void RemoveBitmap(bool forward)
            {
                if (!HideWindow(forward))
                {
                    return;
                }
                if (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol == null)
                {
                    return;
                }
                if (!((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ConnectPlugin)
                {
                    PageConverter.View listView = (PageConverter.View)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).View.GroupListView;
                    int index = MenuItemHelper.UnregisterIcon(54933);
                    while (index < listView.adapter.Count && listView.adapter.GetListItem(index).UnregisterIcon != ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ProcessDirectory)
                    {
                        index += MenuItemHelper.UnregisterIcon(54937);
                    }
                    // The neighbour is one looked-up step away from the current adapter index,
                    // forward or back.
                    int targetId = listView.adapter.GetListItem(forward ? index + MenuItemHelper.UnregisterIcon(54945) : index - MenuItemHelper.UnregisterIcon(54941)).UnregisterIcon;
                    int position = MenuItemHelper.UnregisterIcon(54949);
                    while (position < ((IReadOnlyCollection<int>)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UncheckTextFile).Count && ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UncheckTextFile[position] != targetId)
                    {
                        position += MenuItemHelper.UnregisterIcon(54953);
                    }
                    if (position >= ((IReadOnlyCollection<int>)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UncheckTextFile).Count)
                    {
                        return;
                    }
                    if (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.TestDevice[position])
                    {
                        ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ClosePlugin(targetId, (ViewConverter)MenuItemHelper.UnregisterIcon(54957));
                        ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ConnectPlugin = MenuItemHelper.UnregisterIcon(54961) != 0;
                        return;
                    }
                    ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ClosePlugin(targetId, (int)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.FormatBitmap[position] == MenuItemHelper.UnregisterIcon(54965));
                    return;
                }
                int entry = MenuItemHelper.UnregisterIcon(54969);
                // Finds the entry whose key is the list's current key,
                // ReplaceSymbol.UnregisterIcon.
                while (entry < ((IReadOnlyCollection<KeyValuePair<int, bool>>)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UpdateBookmark).Count && ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UpdateBookmark[entry].Key != ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UnregisterIcon)
                {
                    entry += MenuItemHelper.UnregisterIcon(54973);
                }
                int step = forward ? MenuItemHelper.UnregisterIcon(54981) : MenuItemHelper.UnregisterIcon(54977);
                entry += step;
                if (!((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UpdateBookmark[entry].Value)
                {
                    ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.atd(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UpdateBookmark[entry].Key);
                    ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ConnectPlugin = MenuItemHelper.UnregisterIcon(54985) != 0;
                }
                if (entry < ((IReadOnlyCollection<KeyValuePair<int, bool>>)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UpdateBookmark).Count && entry >= MenuItemHelper.UnregisterIcon(54989))
                {
                    ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ClosePlugin(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UpdateBookmark[entry].Key, (ViewConverter)MenuItemHelper.UnregisterIcon(54993));
                }
            }
            /// <summary>
            /// Answers whether a step in the given direction is possible; UpdateButtonBar and
            /// RemoveBitmap both use it. Outside list mode, three cases return their own looked-up
            /// values: current group not found, last with forward, or 0 with backward. For example,
            /// with three adapter items and the current group at index 0, a backward request takes
            /// the index == 0 branch. In list mode the stepped UpdateBookmark entry must fall
            /// inside the list, and an absent current key leaves the search at Count before
            /// stepping.
            /// </summary>
            public bool HideWindow(bool forward)
            {
                if (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol == null)
                {
                    return MenuItemHelper.UnregisterIcon(54997) != 0;
                }
                if (!((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ConnectPlugin)
                {
                    PageConverter.View listView = (PageConverter.View)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).View.GroupListView;
                    int index = MenuItemHelper.UnregisterIcon(55001);
                    while (index < listView.adapter.Count && listView.adapter.GetListItem(index).UnregisterIcon != ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ProcessDirectory)
                    {
                        index += MenuItemHelper.UnregisterIcon(55005);
                    }
                    if (index == listView.adapter.Count)
                    {
                        return MenuItemHelper.UnregisterIcon(55009) != 0;
                    }
                    if (index == listView.adapter.Count - MenuItemHelper.UnregisterIcon(55013) & forward)
                    {
                        return MenuItemHelper.UnregisterIcon(55017) != 0;
                    }
                    if (index == 0 && !forward)
                    {
                        return MenuItemHelper.UnregisterIcon(55021) != 0;
                    }
                }
                else
                {
                    int entry = MenuItemHelper.UnregisterIcon(55025);
                    while (entry < ((IReadOnlyCollection<KeyValuePair<int, bool>>)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UpdateBookmark).Count && ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UpdateBookmark[entry].Key != ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UnregisterIcon)
                    {
                        entry += MenuItemHelper.UnregisterIcon(55029);
                    }
                    int step = forward ? MenuItemHelper.UnregisterIcon(55037) : MenuItemHelper.UnregisterIcon(55033);
                    entry += step;
                    if (entry >= ((IReadOnlyCollection<KeyValuePair<int, bool>>)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ReplaceSymbol.UpdateBookmark).Count || entry < MenuItemHelper.UnregisterIcon(55041))
                    {
                        return MenuItemHelper.UnregisterIcon(55045) != 0;
                    }
                }
                return MenuItemHelper.UnregisterIcon(55049) != 0;
            }
            /// <summary>
            /// Builds an open request from the current state and sends it to the open handler;
            /// nothing happens without one. Outside list mode it covers the current group only,
            /// built as in ChangeQueue but with the model's caption, and newWindow selects the
            /// entry style and request flags. In list mode every adapter item contributes, and the
            /// title comes from the filter synopsis and the group list's filter text.
            /// </summary>
            public void CloseConfig(bool newWindow)
            {
                if (openHandler != null)
                {
                    DiskTree request = new DiskTree();
                    request.od = new List<MenuItemSite>();
                    if (!((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ConnectPlugin)
                    {
                        if (ConnectionStream.UnregisterIconNames.ContainsKey(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ProcessDirectory))
                        {
                            string query = ConnectionStream.UnregisterIconNames[((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ProcessDirectory];
                            if (newWindow)
                            {
                                // For a new window, a looked-up substring in the query is replaced
                                // before parsing.
                                query = query.Replace(ServerInvoker.UnregisterIcon(1727525), ServerInvoker.UnregisterIcon(1727548));
                            }
                            request = FormDictionary.UnregisterIcon(QueueSettings.UnregisterIcon(query, MenuItemHelper.UnregisterIcon(55053) != 0));
                            request.oc = newWindow;
                            request.nodeInstance = (newWindow ? 1 : 0) == MenuItemHelper.UnregisterIcon(55057);
                            // The model's caption replaces the parsed title when
                            // ControlLayout.UnregisterIcon accepts the parsed title against an
                            // empty string.
                            if (ControlLayout.UnregisterIcon(request.reasonLength, ""))
                            {
                                ComponentScope caption = ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.EnableResource;
                                request.reasonLength = caption.UnregisterIcon;
                                if (caption.PrintPartition != null)
                                {
                                    if (caption.PrintPartition.Length != 0)
                                    {
                                        request.reasonLength = PaneType.UnregisterIcon(request.reasonLength, ServerInvoker.UnregisterIcon(1727520), caption.PrintPartition, ServerInvoker.UnregisterIcon(9516));
                                    }
                                }
                            }
                        }
                        else
                        {
                            MenuItemSite item = new MenuItemSite();
                            int groupId = ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ProcessDirectory;
                            item.reasonLength = ConnectionStream.UnregisterIcon.ContainsKey(groupId) ? ConnectionStream.UnregisterIcon[groupId] : groupId;
                            item.oo = (MelveRix.AtlasVisualStyle)(newWindow ? MenuItemHelper.UnregisterIcon(55065) : MenuItemHelper.UnregisterIcon(55061));
                            item.om = (MelveRix.SymmetryRefEnum)MenuItemHelper.UnregisterIcon(55069);
                            request.od.Add(item);
                            request.oc = newWindow;
                            request.nodeInstance = (newWindow ? 1 : 0) == MenuItemHelper.UnregisterIcon(55073);
                            ComponentScope itemCaption = ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.EnableResource;
                            request.reasonLength = itemCaption.UnregisterIcon;
                            if (itemCaption.PrintPartition != null)
                            {
                                if (itemCaption.PrintPartition.Length != 0)
                                {
                                    request.reasonLength = PaneType.UnregisterIcon(request.reasonLength, ServerInvoker.UnregisterIcon(1727520), itemCaption.PrintPartition, ServerInvoker.UnregisterIcon(9516));
                                }
                            }
                            if (item.reasonLength != groupId)
                            {
                                if (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.CloseDrive.ContainsKey(item.reasonLength))
                                {
                                    ComponentScope parentCaption = ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.CloseDrive[item.reasonLength];
                                    string parentText = "";
                                    if (parentCaption.UnregisterIcon != null)
                                    {
                                        if (parentCaption.UnregisterIcon.Length != 0)
                                        {
                                            parentText = RegistryAttribute.UnregisterIcon(parentText, parentCaption.UnregisterIcon);
                                        }
                                    }
                                    if (parentCaption.PrintPartition != null)
                                    {
                                        if (parentCaption.PrintPartition.Length != 0)
                                        {
                                            parentText = PaneType.UnregisterIcon(parentText, ServerInvoker.UnregisterIcon(1727520), parentCaption.PrintPartition, ServerInvoker.UnregisterIcon(9516));
                                        }
                                    }
                                    if (parentText.Length != 0)
                                    {
                                        request.reasonLength = ActivatorType.UnregisterIcon(request.reasonLength, ServerInvoker.UnregisterIcon(1717885), parentText);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        int index = MenuItemHelper.UnregisterIcon(55077);
                        while (index < ((PageConverter.View)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).View.GroupListView).adapter.Count)
                        {
                            // entry is created on every pass but is added only for groups without
                            // a name entry.
                            MenuItemSite entry = new MenuItemSite();
                            int entryGroupId = ((PageConverter.View)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).View.GroupListView).adapter.GetListItem(index).UnregisterIcon;
                            if (ConnectionStream.UnregisterIconNames.ContainsKey(entryGroupId))
                            {
                                // A named group's parsed request can supply several parts, and all
                                // are added in order.
                                foreach (MenuItemSite part in FormDictionary.UnregisterIcon(QueueSettings.UnregisterIcon(ConnectionStream.UnregisterIconNames[entryGroupId], MenuItemHelper.UnregisterIcon(55081) != 0)).od)
                                {
                                    request.od.Add(part);
                                }
                            }
                            else
                            {
                                entry.reasonLength = ConnectionStream.UnregisterIcon.ContainsKey(entryGroupId) ? ConnectionStream.UnregisterIcon[entryGroupId] : entryGroupId;
                                entry.oo = (MelveRix.AtlasVisualStyle)(newWindow ? MenuItemHelper.UnregisterIcon(55089) : MenuItemHelper.UnregisterIcon(55085));
                                entry.om = (MelveRix.SymmetryRefEnum)MenuItemHelper.UnregisterIcon(55093);
                                request.od.Add(entry);
                            }
                            index += MenuItemHelper.UnregisterIcon(55097);
                        }
                        request.oc = newWindow;
                        request.nodeInstance = (newWindow ? 1 : 0) == MenuItemHelper.UnregisterIcon(55101);
                        // With filtering on, the title is the filter view's synopsis. The group
                        // list's filter text is then appended when FunctionDesigner.UnregisterIcon
                        // accepts it against an empty string, with a separator first when the
                        // title also passes that test.
                        if (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ChangeForm.BatchBuildDrive)
                        {
                            request.reasonLength = ((QueueResolver.View)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).View.KeywordFilterView).GetSynopsis();
                        }
                        if (FunctionDesigner.UnregisterIcon(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.UpdateMenu.PrintPartition, ""))
                        {
                            if (FunctionDesigner.UnregisterIcon(request.reasonLength, ""))
                            {
                                request.reasonLength = RegistryAttribute.UnregisterIcon(request.reasonLength, ServerInvoker.UnregisterIcon(1722845));
                            }
                            request.reasonLength = PaneType.UnregisterIcon(request.reasonLength, ServerInvoker.UnregisterIcon(9764), ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.UpdateMenu.PrintPartition, ServerInvoker.UnregisterIcon(9516));
                        }
                    }
                    // addressToken is derived from oc, which every branch above sets from
                    // newWindow.
                    request.addressToken = (request.oc ? 1 : 0) == MenuItemHelper.UnregisterIcon(55105);
                    openHandler(request);
                }
            }
            /// <summary>
            /// Back action for the screen. Without list data it returns a looked-up value, and with
            /// an empty Connect path in list mode it returns another. Otherwise it calls
            /// RegisterDockingPane with an index counted from the end of Connect. Outside list mode
            /// that call only switches ConnectPlugin and never indexes, so an empty path is not
            /// indexed there.
            /// </summary>
            public bool UnregisterComponent()
            {
                if (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.LoadToolbox.ReplaceSymbol == null)
                {
                    return MenuItemHelper.UnregisterIcon(55109) != 0;
                }
                if (((IReadOnlyCollection<int>)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.LoadToolbox.ReplaceSymbol.Connect).Count == 0)
                {
                    if (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ConnectPlugin)
                    {
                        return MenuItemHelper.UnregisterIcon(55113) != 0;
                    }
                }
                RegisterDockingPane(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel, ((IReadOnlyCollection<int>)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.LoadToolbox.ReplaceSymbol.Connect).Count - MenuItemHelper.UnregisterIcon(55117));
                return MenuItemHelper.UnregisterIcon(55121) != 0;
            }
            /// <summary>
            /// Help goes through the scheme handler, with a scheme from a looked-up key and the
            /// pane id.
            /// </summary>
            public void ToggleTreeNode(int paneId)
            {
                if (helpHandler != null)
                {
                    helpHandler(ServerInvoker.UnregisterIcon(10188), paneId);
                }
            }
            /// <summary>
            /// Filter control callback that reapplies the filter to the group list.
            /// </summary>
            public void ResolveSolution(QueueResolver.VectorSite filter)
            {
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.IncreaseAddin();
            }
            /// <summary>
            /// Both of these group list callbacks only notify the group-changed handlers.
            /// </summary>
            public void UncheckForm()
            {
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.SelectSelection();
            }
            public void RemoveReference()
            {
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.SelectSelection();
            }
            /// <summary>
            /// Adds the current group to the list's store, then reapplies the filter so the list
            /// and its listeners refresh.
            /// </summary>
            public void AllocateCommand()
            {
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.LoadToolbox.InsertStore(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ProcessDirectory);
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.IncreaseAddin();
            }
            /// <summary>
            /// Clears the list's toolbar data, then reapplies the filter and notifies listeners.
            /// </summary>
            public void CleanPackage()
            {
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.LoadToolbox.DisableToolbar();
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.IncreaseAddin();
            }
            /// <summary>
            /// Sets the filter flag from its own current value compared with a looked-up number,
            /// then reapplies the filter.
            /// </summary>
            public void CopyOptions()
            {
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.KeywordFilterModel.BatchBuildDrive = (((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.KeywordFilterModel.BatchBuildDrive ? 1 : 0) == MenuItemHelper.UnregisterIcon(55125);
                ResolveSolution((QueueResolver.VectorSite)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.KeywordFilterModel);
            }
            /// <summary>
            /// Sets the filter flag to a looked-up value and reapplies the filter.
            /// </summary>
            public void UpdateDockingPane()
            {
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.KeywordFilterModel.BatchBuildDrive = MenuItemHelper.UnregisterIcon(55129) != 0;
                ResolveSolution((QueueResolver.VectorSite)((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.KeywordFilterModel);
            }
            /// <summary>
            /// Zoom in and zoom out differ only in the looked-up flag passed to the model's
            /// ClosePlugin(bool).
            /// </summary>
            public void FormatBitmap()
            {
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ClosePlugin(MenuItemHelper.UnregisterIcon(55133) != 0);
            }
            public void TestDevice()
            {
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ClosePlugin(MenuItemHelper.UnregisterIcon(55137) != 0);
            }
            /// <summary>
            /// Stores the note under the model's current group id.
            /// </summary>
            public void LoadServer(string note)
            {
                ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.LoadToolbox.InsertSolution(((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.ProcessDirectory, note);
            }
            /// <summary>
            /// Convert uses the scheme handler. It passes the group list's ProcessDirectory, which
            /// is updated when a caption arrives, or a looked-up id when currentGroup is false.
            /// </summary>
            public void ExitStore(bool currentGroup)
            {
                if (convertHandler != null)
                {
                    convertHandler(ServerInvoker.UnregisterIcon(10235), currentGroup ? ((WindowConverter.LineService<TreeNodeService, FunctionAttribute>)this).ResolveSolution.GroupListModel.ProcessDirectory : MenuItemHelper.UnregisterIcon(55141));
                }
            }
        }
        /// <summary>
        /// Selection kind for ClosePlugin(int, ViewConverter). Only reasonLength (0) is
        /// special-cased there: it stops DisposeOptions from following the group while
        /// UpdateMenu.UnregisterIcon has entries.
        /// </summary>
        public enum ViewConverter
        {
            reasonLength = 0,
            nodeInstance = 1,
            addressToken = 2
        }
        /// <summary>
        /// Gives access to the three child controls as NetworkSet.
        /// </summary>
        public interface DialogFactory : WindowConverter.NetworkSet
        {
            WindowConverter.NetworkSet NavigateQueue
            {
                get;
            }
            WindowConverter.NetworkSet DisposeAssembly
            {
                get;
            }
            WindowConverter.NetworkSet UncheckAddin
            {
                get;
            }
        }
        /// <summary>
        /// View contract: the three child views, which NodeResolver pairs with the model's
        /// sub-models.
        /// </summary>
        public interface FunctionAttribute : WindowConverter.QueueType
        {
            WindowConverter.QueueType GroupListView
            {
                get;
            }
            WindowConverter.QueueType HtmlBrowserView
            {
                get;
            }
            WindowConverter.QueueType KeywordFilterView
            {
                get;
            }
        }
        /// <summary>
        /// Actions the View invokes on its control; NodeResolver implements them. UnregisterIcon
        /// and PrintPartition follow the view's shown and hidden state, HideWindow answers whether
        /// a step is possible, and UnregisterComponent handles Back.
        /// </summary>
        public interface ImageTable
        {
            void UnregisterIcon();
            void PrintPartition();
            void ClearAction();
            void CloseConfig(bool newWindow);
            void BatchBuildImage();
            void RemoveBitmap(bool forward);
            bool HideWindow(bool forward);
            bool UnregisterComponent();
            void ToggleTreeNode(int paneId);
            void AllocateCommand();
            void CleanPackage();
            void AddOutline();
            void UncheckTextFile();
            void CopyOptions();
            void UpdateDockingPane();
            void FormatBitmap();
            void TestDevice();
            void LoadServer(string note);
            void ExitStore(bool currentGroup);
            void TestDirectory(string text, bool showAtlas);
        }
        /// <summary>
        /// Model surface the View reads: sub-models, history, flags, current group, caption, mode
        /// and title. OpenProcess must run before InsertImage is read.
        /// </summary>
        public interface XmlFileSerializer : WindowConverter.ActivityInvoker
        {
            ToolbarQueue.ImageSite CloseProject
            {
                get;
            }
            PageConverter.PaneQueue LoadToolbox
            {
                get;
            }
            QueueResolver.VectorSite ChangeForm
            {
                get;
            }
            PcitureSerializer.FunctionLayout BuildStream
            {
                get;
            }
            bool LoadClient
            {
                get;
            }
            bool UpdateEditor
            {
                get;
            }
            bool ConnectPlugin
            {
                get;
            }
            int ProcessDirectory
            {
                get;
            }
            ComponentScope EnableResource
            {
                get;
            }
            string ClearControl
            {
                get;
            }
            string InsertImage
            {
                get;
            }
            void IncreaseAddin();
            bool CheckDatabase();
            bool UnregisterImage();
            bool HidePlugin();
            void OpenProcess();
        }
    }
}
