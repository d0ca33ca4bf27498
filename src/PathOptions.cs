/*
 * Keeps a list of sheet/icon pairs and shows it through four sub-models, an Android layout and a
 * controller. PageService owns the entries, each pairing a sheet from multiSheetModel with an icon
 * from iconBandModel. Its mutating methods call multiSheetModel.CloneWindow before touching the
 * sub-models, and some also end with BatchBuildProject; its own private CloneWindow tells
 * registered listeners that something changed. View stacks the map, sheet and icon-band child
 * views, sets their visibility from the model's mode and flags, and paints the dragged icon over
 * them. PackageEventArgs builds one controller per sub-model and turns their callbacks into
 * PageService calls, wrapped in the beforeChange and afterChange hooks.
 */
namespace jaldezo {
    /// <summary>
    /// Serves only as a container for the nested types; it holds no state of its own.
    /// </summary>
    public class PathOptions {
        public PathOptions() {
        }
        /// <summary>
        /// Owns the entries list and the four sub-models. Other code reads them through the
        /// PathOptions.MenuTable members and changes them only through the public methods below.
        /// Most of those methods fail with InvalidOperationException while b_ is set, and they
        /// report every visible change to contentsListeners through CloneWindow.
        /// </summary>
        public sealed class PageService : WindowConverter.DialogSite, PathOptions.MenuTable {
            /// <summary>
            /// Backs NavigateQueue. Until it is set, it holds the enum's zero member,
            /// TemplateProvider.reasonLength. The View and the controller both branch on this
            /// value.
            /// </summary>
            private PathOptions.TemplateProvider mode;
            private MenuSite.ReferenceAttribute mapModel;
            private TreeNodeProvider.PathManager multiSheetModel;
            private ProcessInvoker.ControlHelper iconBandModel;
            private PaneConverter.IconSettings iconDragModel;
            /// <summary>
            /// Holds one OutlineManager per sheet/icon pair, in the order they were added.
            /// Positions in this list are what ExitDrive reports and what IndexOfEntry returns, and
            /// they shift whenever RemoveAt runs.
            /// </summary>
            private System.Collections.Generic.List<OutlineManager> entries;
            /// <summary>
            /// Backs UpdateContext. The controller's resize handler uses it to pick between the two
            /// size values it reads from a ConditionLoader.
            /// </summary>
            private bool secondarySize;
            /// <summary>
            /// Set once in the constructor. While it is true, the RebuildPartition setter ignores
            /// the value it is given.
            /// </summary>
            private bool sizeLocked;
            /// <summary>
            /// Second upper bound, next to SaveStub.UpdateBookmark, that the SaveStub setter and
            /// the eviction loop in ClosePlugin(OutlineManager, bool) compare
            /// multiSheetModel.QuoteLine.ReduceTreeNode against.
            /// </summary>
            private int sheetLimit;
            /// <summary>
            /// Called in registration order by CloneWindow. A delegate added twice stays in the
            /// list twice.
            /// </summary>
            private System.Collections.Generic.List<DriveConverter> contentsListeners;
            private bool pending;
            /// <summary>
            /// A single extra callback. FormatNetwork runs it only when its value actually changes,
            /// and only after the contentsListeners have been called.
            /// </summary>
            private DriveConverter pendingListener;
            /// <summary>
            /// Builds all four sub-models. mapModel and multiSheetModel receive the same
            /// nodeInstance, addressToken, pathSet, managerCollection and syncObjectLength. Only
            /// multiSheetModel receives timerMap and propStoreCache. iconBandModel and
            /// iconDragModel receive only nodeInstance besides a helper value.
            /// </summary>
            public PageService(int reasonLength, ContextInvoker nodeInstance, object addressToken, ConfigConverter timerMap, ComponentStack.DeploymentSite pathSet, MemoryTree.ToolbarContext propStoreCache, float managerCollection, int syncObjectLength) : base(reasonLength, nodeInstance) {
                entries = new System.Collections.Generic.List<OutlineManager>();
                contentsListeners = new System.Collections.Generic.List<DriveConverter>();
                mapModel = 
                    new MenuSite.ReferenceAttribute(
                        MenuItemHelper.UnregisterIcon(47684), 
                        nodeInstance, 
                        addressToken, 
                        pathSet, 
                        managerCollection, 
                        syncObjectLength);
                mapModel.ReduceSelection = MenuItemHelper.UnregisterIcon(47688);
                multiSheetModel = new TreeNodeProvider.PathManager(
                    MenuItemHelper.UnregisterIcon(47692), 
                    nodeInstance, addressToken, 
                    timerMap, 
                    pathSet, 
                    propStoreCache, 
                    managerCollection, 
                    syncObjectLength);
                // Passes a ClosePlugin overload of this class to multiSheetModel as a callback.
                // The private overloads near the end that take the sub-model interface types only
                // call CloneWindow, so a change raised inside the sub-model reaches this service's
                // listeners.
                multiSheetModel.ClosePlugin(new TreeNodeProvider.PathManager.MethodLoader(ClosePlugin));
                iconBandModel = new ProcessInvoker.ControlHelper(
                    MenuItemHelper.UnregisterIcon(47696), 
                    nodeInstance);
                // Gives iconBandModel the same starting RebuildPartition as multiSheetModel. After
                // this, the public RebuildPartition setter always writes the two together.
                iconBandModel.RebuildPartition = multiSheetModel.RebuildPartition;
                // Registers the icon band's change callback in the same way as for multiSheetModel
                // above.
                iconBandModel.ClosePlugin(new ProcessInvoker.ControlHelper.EmulatorService(ClosePlugin));
                iconDragModel = new PaneConverter.IconSettings(
                    MenuItemHelper.UnregisterIcon(47700), 
                    nodeInstance);
                // The comparison chooses sizeLocked and sheetLimit together. sheetLimit comes from
                // DriveContext.slotCount in one branch and is fixed in the other.
                if (BookmarkList.UnregisterIcon(addressToken, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance))) {
                    sizeLocked = MenuItemHelper.UnregisterIcon(47704) != 0;
                    sheetLimit = DriveContext.slotCount;
                } else {
                    sizeLocked = MenuItemHelper.UnregisterIcon(47708) != 0;
                    sheetLimit = MenuItemHelper.UnregisterIcon(47712);
                }
            }
            /// <summary>
            /// Adds a content listener. It throws while b_ is set and when listener is null.
            /// Duplicates are not filtered out, so a delegate added twice is called twice on each
            /// change.
            /// </summary>
            public void ClosePlugin(DriveConverter listener) {
                if (b_) {
                    {
                        throw new System.InvalidOperationException();
                    }
                }
                if (listener == null) {
                    {
                        throw new System.ArgumentNullException();
                    }
                }
                contentsListeners.Add(listener);
            }
            /// <summary>
            /// Replaces the single FormatNetwork callback rather than adding to it. Passing null
            /// switches it off, because FormatNetwork checks for null before invoking.
            /// </summary>
            public void EditDirectory(DriveConverter reasonLength) {
                if (b_) {
                    {
                        throw new System.InvalidOperationException();
                    }
                }
                pendingListener = reasonLength;
            }
            /// <summary>
            /// The getter reads multiSheetModel alone. The setter writes iconBandModel first and
            /// multiSheetModel second, so both sub-models are always updated in the same call.
            /// </summary>
            public int RebuildPartition {
                get {
                    return multiSheetModel.RebuildPartition;
                }
                set {
                    // When sizeLocked is set, two fixed helper values are written in place of
                    // value. A caller's value therefore has no effect for the lifetime of the
                    // object.
                    if (sizeLocked) {
                        iconBandModel.RebuildPartition = MenuItemHelper.UnregisterIcon(47300);
                        multiSheetModel.RebuildPartition = MenuItemHelper.UnregisterIcon(47304);
                    } else {
                        iconBandModel.RebuildPartition = value;
                        multiSheetModel.RebuildPartition = value;
                    }
                }
            }
            public bool UncheckForm {
                get {
                    // Covers the state after UnregisterIcon has disposed the sub-models and set
                    // multiSheetModel to null. In that state the getter returns a helper-derived
                    // constant.
                    if (multiSheetModel == null) {
                        return MenuItemHelper.UnregisterIcon(47308) != 0;
                    }
                    return multiSheetModel.UncheckForm;
                }
                set {
                    // Listeners run only on a real change. Assigning the current value again
                    // writes nothing and notifies nobody.
                    if (multiSheetModel.UncheckForm != value) {
                        multiSheetModel.UncheckForm = value;
                        CloneWindow();
                    }
                }
            }
            public bool FormatNetwork {
                get {
                    return pending;
                }
                set {
                    // On a change, the flag is stored first, then contentsListeners run, then
                    // pendingListener runs. Every callback therefore already reads the new value.
                    if (value != pending) {
                        pending = value;
                        CloneWindow();
                        if (pendingListener != null) {
                            pendingListener.Invoke(this);
                        }
                    }
                }
            }
            public System.Collections.Generic.IReadOnlyList<PathOptions.WindowContext> ProcessToolbar {
                get {
                    // Returns the live entries list under a read-only type. Callers see later
                    // additions and removals immediately, so an index they keep can point to a
                    // different entry after any removal.
                    return entries;
                }
            }
            /// <summary>
            /// This and the next three getters expose the sub-models under their interface types
            /// for MenuTable. The *Impl properties below return the same objects with their
            /// concrete types; ListDeployment uses those to build its controllers.
            /// </summary>
            public MenuSite.ActivityDesigner DisposeAssembly {
                get {
                    return mapModel;
                }
            }
            public TreeNodeProvider.DatabaseDictionary UncheckAddin {
                get {
                    return multiSheetModel;
                }
            }
            public ProcessInvoker.XmlFileProvider RegisterGroup {
                get {
                    return iconBandModel;
                }
            }
            public PaneConverter.ResourceDictionary ClearAssembly {
                get {
                    return iconDragModel;
                }
            }
            public MenuSite.ReferenceAttribute MapModelImpl {
                get {
                    return mapModel;
                }
            }
            public TreeNodeProvider.PathManager MultiSheetModelImpl {
                get {
                    return multiSheetModel;
                }
            }
            public ProcessInvoker.ControlHelper IconBandModelImpl {
                get {
                    return iconBandModel;
                }
            }
            public PaneConverter.IconSettings IconDragModelImpl {
                get {
                    return iconDragModel;
                }
            }
            public PathOptions.TemplateProvider NavigateQueue {
                get {
                    return mode;
                }
                set {
                    // Listeners run only when the mode really changes. View.OnContentsChanged
                    // reads this value to decide which child views are visible.
                    if (value != mode) {
                        mode = value;
                        CloneWindow();
                    }
                }
            }
            /// <summary>
            /// Builds an order over the entries. It first collects the sheets whose icon state is
            /// neither zero nor a second helper value. multiSheetModel.ExitDrive then orders that
            /// subset. Finally, each position it returns is mapped back to the entry's index in
            /// entries, and the index of the entry in a marked state is recorded as selectedIndex.
            /// </summary>
            public PathOptions.WindowSettings ExitDrive() {
                multiSheetModel.CloneWindow();
                System.Collections.Generic.List<TreeNodeProvider.SymbolHelper> a = new System.Collections.Generic.List<TreeNodeProvider.SymbolHelper>();
                // Filter pass. An entry is skipped when its icon's OrderOptions is zero or equals
                // the helper value. Otherwise its sheet is appended to a, so positions in a
                // generally differ from positions in entries.
                int h = MenuItemHelper.UnregisterIcon(47312);
                while (h != entries.Count) {
                    OutlineManager l = entries[h];
                    if ((int)l.icon.OrderOptions != 0) {
                        if ((int)l.icon.OrderOptions != MenuItemHelper.UnregisterIcon(47316)) {
                            a.Add(l.sheet);
                        }
                    }
                    h += MenuItemHelper.UnregisterIcon(47320);
                }
                // The returned list holds positions into a, not into entries. That is why b[p] is
                // used below to index a.
                System.Collections.Generic.IReadOnlyList<int> b = multiSheetModel.ExitDrive(a);
                DeploymentHelper e = new DeploymentHelper();
                e.order = new System.Collections.Generic.List<int>();
                // selectedIndex keeps this helper default unless one of the ordered entries is
                // found in the marked state.
                e.selectedIndex = MenuItemHelper.UnregisterIcon(47324);
                // Example, assuming the scans cover every entry: entries holds E0, E1 and E2, and
                // E1 is filtered out, so a is [S0, S2]. If ExitDrive returns [1, 0], then S2 is
                // found at entries index 2 and S0 at index 0, and order becomes [2, 0].
                int p = MenuItemHelper.UnregisterIcon(47328);
                while (p != ((System.Collections.Generic.IReadOnlyCollection<int>)b).Count) {
                    int r = MenuItemHelper.UnregisterIcon(47332);
                    while (r != entries.Count) {
                        // Matches entries by reference equality on the sheet. The break keeps only
                        // the first entry that holds the sheet.
                        if (entries[r].sheet == a[b[p]]) {
                            e.order.Add(r);
                            if ((int)entries[r].icon.OrderOptions == MenuItemHelper.UnregisterIcon(47336)) {
                                e.selectedIndex = r;
                            }
                            break;
                        }
                        r += MenuItemHelper.UnregisterIcon(47340);
                    }
                    p += MenuItemHelper.UnregisterIcon(47344);
                }
                return e;
            }
            public bool ToggleComponent {
                get {
                    // Scans ProcessToolbar, which is entries, for an icon in one particular helper
                    // state. It returns one helper-derived constant as soon as one is found and
                    // another if none is. The controller branches on this result in its icon and
                    // sheet callbacks.
                    int a = MenuItemHelper.UnregisterIcon(47348);
                    while (a != ((System.Collections.Generic.IReadOnlyCollection<WindowContext>)ProcessToolbar).Count) {
                        if ((int)ProcessToolbar[a].PrintPartition.OrderOptions == MenuItemHelper.UnregisterIcon(47352)) {
                            return MenuItemHelper.UnregisterIcon(47356) != 0;
                        }
                        a += MenuItemHelper.UnregisterIcon(47360);
                    }
                    return MenuItemHelper.UnregisterIcon(47364) != 0;
                }
            }
            public bool UpdateContext {
                get {
                    return secondarySize;
                }
                set {
                    // A real change stores the flag and notifies listeners. Equal values are
                    // ignored.
                    if (value != secondarySize) {
                        secondarySize = value;
                        CloneWindow();
                    }
                }
            }
            /// <summary>
            /// Appends a new entry. The sheet comes from multiSheetModel.ClosePlugin() and the icon
            /// from iconBandModel.ClosePlugin with a helper value. Both are created before the
            /// entry is added, so the entry is already complete when it enters the list.
            /// </summary>
            public PathOptions.WindowContext ClosePlugin() {
                if (b_) {
                    throw new System.InvalidOperationException();
                }
                multiSheetModel.CloneWindow();
                OutlineManager a = new OutlineManager();
                a.sheet = multiSheetModel.ClosePlugin();
                a.icon = iconBandModel.ClosePlugin(MenuItemHelper.UnregisterIcon(47376));
                entries.Add(a);
                return a;
            }
            /// <summary>
            /// Removes an entry from both sub-models and from entries. The returned flag tells the
            /// controller whether to fire afterChange.
            /// </summary>
            public bool ClosePlugin(WindowContext reasonLength) {
                if (b_) {
                    throw new System.InvalidOperationException();
                }
                // When entries is empty, the method returns a constant at once, without checking
                // or looking up the argument.
                if (entries.Count == MenuItemHelper.UnregisterIcon(47380)) {
                    return MenuItemHelper.UnregisterIcon(47384) != 0;
                }
                // IndexOfEntry throws ArgumentNullException for null and ArgumentException for an
                // entry that isn't in this list.
                int a = IndexOfEntry(reasonLength);
                OutlineManager b = entries[a];
                multiSheetModel.CloneWindow();
                // The private ClosePlugin(OutlineManager) runs first, while the entry is still
                // present in entries and in both sub-models. Only after that are its sheet and
                // icon removed.
                ClosePlugin(b);
                multiSheetModel.ClosePlugin(b.sheet);
                iconBandModel.ClosePlugin(b.icon.UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47388));
                entries.RemoveAt(a);
                // After the removal, ShowEntryAt offers the entry at a helper index. It acts only
                // when multiSheetModel.QuoteLine.ReduceTreeNode is zero.
                ShowEntryAt(MenuItemHelper.UnregisterIcon(47392));
                multiSheetModel.BatchBuildProject();
                return MenuItemHelper.UnregisterIcon(47396) != 0;
            }
            /// <summary>
            /// Clears every pair. It throws while b_ is set and does nothing when the icon band has
            /// no items. Otherwise it calls multiSheetModel.ary, updates each icon in
            /// GenerateResource, and then empties entries.
            /// </summary>
            public void asl() {
                if (b_) {
                    {
                        throw new System.InvalidOperationException();
                    }
                }
                if (((System.Collections.Generic.IReadOnlyCollection<ProcessInvoker.DirectoryAttribute>)iconBandModel.GenerateResource).Count == 0) {
                    {
                        return;
                    }
                }
                multiSheetModel.CloneWindow();
                multiSheetModel.ary();
                int a = MenuItemHelper.UnregisterIcon(47400);
                // The loop re-reads GenerateResource.Count on each pass. It stops only when the
                // index exactly equals that count.
                while (a != ((System.Collections.Generic.IReadOnlyCollection<ProcessInvoker.DirectoryAttribute>)iconBandModel.GenerateResource).Count) {
                    {
                        iconBandModel.ClosePlugin(iconBandModel.GenerateResource[a].UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47404));
                        a += MenuItemHelper.UnregisterIcon(47408);
                    }
                }
                // entries is cleared last. This method calls neither BatchBuildProject nor
                // CloneWindow.
                entries.Clear();
            }
            /// <summary>
            /// Runs the private ClosePlugin(OutlineManager, bool) for one entry, between
            /// multiSheetModel.CloneWindow and BatchBuildProject. It returns that call's result,
            /// which the controller uses to decide on afterChange.
            /// </summary>
            public bool EditDirectory(PathOptions.WindowContext reasonLength, bool nodeInstance) {
                if (b_) {
                    {
                        throw new System.InvalidOperationException();
                    }
                }
                int a = IndexOfEntry(reasonLength);
                OutlineManager b = entries[a];
                multiSheetModel.CloneWindow();
                bool p = ClosePlugin(b, nodeInstance);
                multiSheetModel.BatchBuildProject();
                return p;
            }
            /// <summary>
            /// Exchanges two entries in multiSheetModel through EnableRegistry. It returns a
            /// constant without changing anything when either argument is null or both are the same
            /// object. Unlike most public members, it does not check b_.
            /// </summary>
            public bool ClosePlugin(PathOptions.WindowContext reasonLength, PathOptions.WindowContext nodeInstance) {
                if (reasonLength == null || nodeInstance == null || reasonLength == nodeInstance) {
                    return MenuItemHelper.UnregisterIcon(47412) != 0;
                }
                OutlineManager a = entries[IndexOfEntry(reasonLength)];
                // The first entry must be in one of two helper states. In any other state, the
                // method returns a constant before looking up the second entry.
                if ((int)a.icon.OrderOptions != MenuItemHelper.UnregisterIcon(47416) && (int)a.icon.OrderOptions != MenuItemHelper.UnregisterIcon(47420)) {
                    {
                        return MenuItemHelper.UnregisterIcon(47424) != 0;
                    }
                }
                OutlineManager b = entries[IndexOfEntry(nodeInstance)];
                // y records the first entry's state before ReduceAspect and the iconBandModel
                // calls run. The later SelectEntry therefore depends on the state the entry had on
                // entry to this method.
                bool y = (int)a.icon.OrderOptions == MenuItemHelper.UnregisterIcon(47428);
                multiSheetModel.CloneWindow();
                ReduceAspect();
                // OutlineManager.UnregisterIcon returns the entry's sheet. The call therefore
                // passes the two sheets to multiSheetModel.EnableRegistry in the order first,
                // second.
                multiSheetModel.EnableRegistry(a.UnregisterIcon, b.UnregisterIcon);
                bool e = MenuItemHelper.UnregisterIcon(47432) != 0;
                // The icon states are updated only when the second entry is not in the helper
                // state. Only in that case does e change from its default.
                if ((int)b.icon.OrderOptions != MenuItemHelper.UnregisterIcon(47436)) {
                    {
                        iconBandModel.ClosePlugin(b.icon.UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47440));
                        iconBandModel.ClosePlugin(a.icon.UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47444));
                        e = MenuItemHelper.UnregisterIcon(47448) != 0;
                    }
                }
                if (y) {
                    {
                        SelectEntry(b);
                    }
                }
                return e;
            }
            /// <summary>
            /// Applies the private ClosePlugin(OutlineManager) to one entry and then offers a
            /// neighbour to ShowEntryAt. It returns that ClosePlugin result.
            /// </summary>
            public bool EditDirectory(PathOptions.WindowContext reasonLength) {
                if (b_) {
                    {
                        throw new System.InvalidOperationException();
                    }
                }
                int a = IndexOfEntry(reasonLength);
                OutlineManager b = entries[a];
                // When ProcessToolbar has a helper-given count, the method returns a constant
                // before multiSheetModel.CloneWindow runs and changes nothing.
                if (((System.Collections.Generic.IReadOnlyCollection<PathOptions.WindowContext>)ProcessToolbar).Count == MenuItemHelper.UnregisterIcon(47452)) {
                    {
                        return MenuItemHelper.UnregisterIcon(47456) != 0;
                    }
                }
                multiSheetModel.CloneWindow();
                bool s = ClosePlugin(b);
                // Offers index 1 when the entry's index equals the helper value and index 0
                // otherwise. ShowEntryAt ignores an index that lies beyond entries.Count.
                ShowEntryAt(a == MenuItemHelper.UnregisterIcon(47460) ? 1 : 0);
                multiSheetModel.BatchBuildProject();
                return s;
            }
            /// <summary>
            /// Applies the private ClosePlugin(OutlineManager) to every entry in list order. It
            /// does not finish with BatchBuildProject.
            /// </summary>
            public void EditDirectory() {
                if (b_) {
                    {
                        throw new System.InvalidOperationException();
                    }
                }
                multiSheetModel.CloneWindow();
                int a = MenuItemHelper.UnregisterIcon(47464);
                while (a != entries.Count) {
                    {
                        OutlineManager b = entries[a];
                        ClosePlugin(b);
                        a += MenuItemHelper.UnregisterIcon(47468);
                    }
                }
            }
            /// <summary>
            /// Selects one entry through SelectEntry, between multiSheetModel.CloneWindow and
            /// BatchBuildProject, and then notifies listeners. It throws while b_ is set and for an
            /// unknown entry.
            /// </summary>
            public void asn(PathOptions.WindowContext reasonLength) {
                if (b_) {
                    {
                        throw new System.InvalidOperationException();
                    }
                }
                int a = IndexOfEntry(reasonLength);
                OutlineManager b = entries[a];
                multiSheetModel.CloneWindow();
                SelectEntry(b);
                multiSheetModel.BatchBuildProject();
                CloneWindow();
            }
            /// <summary>
            /// Resets every entry held in the two states that ReduceAspect handles, then assigns a
            /// helper value to FormatNetwork. That assignment notifies listeners and
            /// pendingListener only if the flag changes, and CloneWindow then notifies them once
            /// more, so listeners can be called twice here.
            /// </summary>
            public void EnableRegistry() {
                if (b_) {
                    throw new System.InvalidOperationException();
                }
                multiSheetModel.CloneWindow();
                ReduceAspect();
                multiSheetModel.BatchBuildProject();
                FormatNetwork = MenuItemHelper.UnregisterIcon(47472) != 0;
                CloneWindow();
            }
            /// <summary>
            /// Writes one integer value into both the entry's sheet and its icon.
            /// </summary>
            public bool ClosePlugin(PathOptions.WindowContext reasonLength, int nodeInstance) {
                if (b_) {
                    throw new System.InvalidOperationException();
                }
                int a = IndexOfEntry(reasonLength);
                OutlineManager b = entries[a];
                // When the value already equals the sheet's UnregisterIcon, the method returns a
                // constant before calling multiSheetModel.CloneWindow. The controller treats that
                // result as "nothing changed" and skips its resize.
                if (nodeInstance == b.sheet.UnregisterIcon) {
                    return MenuItemHelper.UnregisterIcon(47476) != 0;
                }
                multiSheetModel.CloneWindow();
                multiSheetModel.ClosePlugin(b.sheet, nodeInstance);
                iconBandModel.ClosePlugin(b.icon.UnregisterIcon, nodeInstance);
                return MenuItemHelper.UnregisterIcon(47480) != 0;
            }
            /// <summary>
            /// Finds the entry whose icon is this exact object, or returns null. It does not check
            /// b_, so the icon callbacks can still resolve entries while b_ is set.
            /// </summary>
            public PathOptions.WindowContext ClosePlugin(ProcessInvoker.DirectoryAttribute reasonLength) {
                int a = MenuItemHelper.UnregisterIcon(47484);
                while (a != entries.Count) {
                    {
                        if (entries[a].icon == reasonLength) {
                            {
                                return entries[a];
                            }
                        }
                        a += MenuItemHelper.UnregisterIcon(47488);
                    }
                }
                return null;
            }
            /// <summary>
            /// Finds the entry that holds this exact sheet, or returns null. Unlike the icon
            /// lookup, it throws while b_ is set, including when it is reached from
            /// ClosePlugin(OutlineManager, bool).
            /// </summary>
            public PathOptions.WindowContext ClosePlugin(TreeNodeProvider.SymbolHelper reasonLength) {
                if (b_) {
                    {
                        throw new System.InvalidOperationException();
                    }
                }
                int a = MenuItemHelper.UnregisterIcon(47492);
                while (a != entries.Count) {
                    {
                        if (entries[a].sheet == reasonLength) {
                            {
                                return entries[a];
                            }
                        }
                        a += MenuItemHelper.UnregisterIcon(47496);
                    }
                }
                return null;
            }
            /// <summary>
            /// Passes the same factory to multiSheetModel.ClosePlugin once for each entry's sheet,
            /// in list order.
            /// </summary>
            public void ClosePlugin(ImageDictionary.MenuItemFactory reasonLength) {
                multiSheetModel.CloneWindow();
                int a = MenuItemHelper.UnregisterIcon(47500);
                while (a != entries.Count) {
                    {
                        OutlineManager b = entries[a];
                        multiSheetModel.ClosePlugin(b.sheet, reasonLength);
                        a += MenuItemHelper.UnregisterIcon(47504);
                    }
                }
            }
            /// <summary>
            /// Same walk as the overload above, but it calls multiSheetModel.EditDirectory for each
            /// sheet.
            /// </summary>
            public void EditDirectory(ImageDictionary.MenuItemFactory reasonLength) {
                multiSheetModel.CloneWindow();
                int a = MenuItemHelper.UnregisterIcon(47508);
                while (a != entries.Count) {
                    {
                        OutlineManager b = entries[a];
                        multiSheetModel.EditDirectory(b.sheet, reasonLength);
                        a += MenuItemHelper.UnregisterIcon(47512);
                    }
                }
            }
            /// <summary>
            /// Returns the first entry whose sheet's UnregisterIcon equals the value, or null when
            /// none does. It does not check b_.
            /// </summary>
            public PathOptions.WindowContext ClosePlugin(int reasonLength) {
                int a = MenuItemHelper.UnregisterIcon(47516);
                while (a != entries.Count) {
                    {
                        OutlineManager b = entries[a];
                        if (b.sheet.UnregisterIcon == reasonLength) {
                            {
                                return b;
                            }
                        }
                        a += MenuItemHelper.UnregisterIcon(47520);
                    }
                }
                return 
                    null;
            }
            /// <summary>
            /// Stores the new value in multiSheetModel, then walks entries from the end towards the
            /// front and hides entries with EditDirectory(WindowContext) until the limits are met.
            /// ReduceTreeNode is read again after each hide, so each step works on the updated
            /// count.
            /// </summary>
            public ConnectionFactory SaveStub {
                set {
                    multiSheetModel.SaveStub = value;
                    for (int a = entries.Count - MenuItemHelper.UnregisterIcon(47524); a != MenuItemHelper.UnregisterIcon(47536); a -= MenuItemHelper.UnregisterIcon(47532)) {
                        // Stops as soon as ReduceTreeNode drops below the helper value, whatever
                        // the limits are.
                        if (multiSheetModel.QuoteLine.ReduceTreeNode < MenuItemHelper.UnregisterIcon(47528)) {
                            {
                                break;
                            }
                        }
                        // Also stops once ReduceTreeNode is within both value.UpdateBookmark and
                        // sheetLimit. Otherwise entries[a] is hidden and the walk moves on to the
                        // previous index.
                        if (multiSheetModel.QuoteLine.ReduceTreeNode <= value.UpdateBookmark) {
                            if (multiSheetModel.QuoteLine.ReduceTreeNode <= sheetLimit) {
                                {
                                    break;
                                }
                            }
                        }
                        // EditDirectory(WindowContext) throws while b_ is set, so assigning
                        // SaveStub can throw in that state whenever an entry has to be hidden.
                        EditDirectory((PathOptions.WindowContext)entries[a]);
                    }
                }
            }
            public bool ReplaceServer {
                get {
                    // Like UncheckForm, this returns a helper constant once disposal has set
                    // multiSheetModel to null. AttachAspect below follows the same rule.
                    if (multiSheetModel == null) {
                        return MenuItemHelper.UnregisterIcon(47540) != 0;
                    }
                    return 
                        multiSheetModel.ReplaceServer;
                }
            }
            public bool AttachAspect {
                get {
                    if (multiSheetModel == null) {
                        return MenuItemHelper.UnregisterIcon(47544) != 0;
                    }
                    return 
                        multiSheetModel.AttachAspect;
                }
            }
            /// <summary>
            /// Disposal. pendingListener is cleared first, so it cannot be called during disposal.
            /// Each sub-model is then disposed and set to null, and both lists are emptied.
            /// Afterwards only the null-checked getters still return a value.
            /// </summary>
            protected override void UnregisterIcon() {
                pendingListener = null;
                ((WindowConverter.DialogSite)mapModel).Dispose();
                mapModel = null;
                ((WindowConverter.DialogSite)multiSheetModel).Dispose();
                multiSheetModel = null;
                ((WindowConverter.DialogSite)iconBandModel).Dispose();
                iconBandModel = null;
                iconDragModel.Dispose();
                iconDragModel = null;
                entries.Clear();
                contentsListeners.Clear();
            }
            /// <summary>
            /// Forwards to multiSheetModel's EditDirectory through the WindowConverter.DialogSite
            /// type. HideResource below forwards to EnableRegistry in the same way.
            /// </summary>
            protected override void PrintPartition() {
                ((WindowConverter.DialogSite)MultiSheetModelImpl).EditDirectory();
            }
            protected override void HideResource() {
                ((WindowConverter.DialogSite)MultiSheetModelImpl).EnableRegistry();
            }
            /// <summary>
            /// Hides one entry. In state zero or one helper state it returns a constant and does
            /// nothing. In another helper state it first runs ReduceAspect. It then hides the sheet
            /// in multiSheetModel and gives the icon a new state.
            /// </summary>
            private bool ClosePlugin(OutlineManager reasonLength) {
                if ((int)reasonLength.icon.OrderOptions == 0 || (int)reasonLength.icon.OrderOptions == MenuItemHelper.UnregisterIcon(47548)) {
                    {
                        return MenuItemHelper.UnregisterIcon(47552) != 0;
                    }
                }
                if ((int)reasonLength.icon.OrderOptions == MenuItemHelper.UnregisterIcon(47556)) {
                    {
                        ReduceAspect();
                    }
                }
                multiSheetModel.EditDirectory(reasonLength.sheet);
                iconBandModel.ClosePlugin(reasonLength.icon.UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47560));
                return MenuItemHelper.UnregisterIcon(47564) != 0;
            }
            /// <summary>
            /// Offers the entry at the given index to the private ClosePlugin(OutlineManager,
            /// bool). It acts only when multiSheetModel.QuoteLine.ReduceTreeNode is zero and the
            /// index is below entries.Count.
            /// </summary>
            private void ShowEntryAt(int reasonLength) {
                if (multiSheetModel.QuoteLine.ReduceTreeNode == 0) {
                    {
                        if (entries.Count > reasonLength) {
                            {
                                ClosePlugin(entries[reasonLength], MenuItemHelper.UnregisterIcon(47568) != 0);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Shows an entry. In one helper state it only runs ReduceAspect and returns. In state
            /// zero it makes room when nodeInstance is set, adds the sheet through asb, and updates
            /// the icon. In every other state it returns a third constant.
            /// </summary>
            private bool ClosePlugin(OutlineManager reasonLength, bool nodeInstance) {
                if ((int)reasonLength.icon.OrderOptions == MenuItemHelper.UnregisterIcon(47572)) {
                    {
                        ReduceAspect();
                        return MenuItemHelper.UnregisterIcon(47576) != 0;
                    }
                }
                if ((int)reasonLength.icon.OrderOptions == 0) {
                    {
                        ReduceAspect();
                        if (nodeInstance) {
                            {
                                // Eviction loop. While ReduceTreeNode exceeds either
                                // SaveStub.UpdateBookmark or sheetLimit, each reduced by a helper
                                // value, the sheet named by multiSheetModel.asd is hidden. Its
                                // entry is found through ClosePlugin(SymbolHelper), so asd must
                                // name a sheet that is held by an entry.
                                while (multiSheetModel.QuoteLine.ReduceTreeNode > multiSheetModel.SaveStub.UpdateBookmark - MenuItemHelper.UnregisterIcon(47584) || multiSheetModel.QuoteLine.ReduceTreeNode > sheetLimit - MenuItemHelper.UnregisterIcon(47588)) {
                                    {
                                        OutlineManager a = ClosePlugin(multiSheetModel.asd()) as OutlineManager;
                                        multiSheetModel.EditDirectory(a.sheet);
                                        iconBandModel.ClosePlugin(a.icon.UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47580));
                                    }
                                }
                            }
                        }
                        // When asb refuses the sheet, one more sheet named by asd is hidden and
                        // asb is called again. A second refusal is not checked.
                        if (!multiSheetModel.asb(reasonLength.sheet)) {
                            {
                                OutlineManager b = ClosePlugin(multiSheetModel.asd()) as OutlineManager;
                                multiSheetModel.EditDirectory(b.sheet);
                                iconBandModel.ClosePlugin(b.icon.UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47592));
                                multiSheetModel.asb(reasonLength.sheet);
                            }
                        }
                        iconBandModel.ClosePlugin(reasonLength.icon.UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47596));
                        return MenuItemHelper.UnregisterIcon(47600) != 0;
                    }
                }
                return MenuItemHelper.UnregisterIcon(47604) != 0;
            }
            /// <summary>
            /// Walks every entry. Each entry in either of two helper states has its sheet passed to
            /// multiSheetModel.asb and its icon set to a new state. Callers run this before
            /// showing, swapping or hiding so that those entries are reset first.
            /// </summary>
            private void ReduceAspect() {
                int a = MenuItemHelper.UnregisterIcon(47608);
                while (a != entries.Count) {
                    {
                        OutlineManager b = entries[a];
                        if ((int)b.icon.OrderOptions == MenuItemHelper.UnregisterIcon(47612) || (int)b.icon.OrderOptions == MenuItemHelper.UnregisterIcon(47616)) {
                            {
                                multiSheetModel.asb(b.sheet);
                                iconBandModel.ClosePlugin(b.icon.UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47620));
                            }
                        }
                        a += MenuItemHelper.UnregisterIcon(47624);
                    }
                }
            }
            /// <summary>
            /// Does nothing when the entry is already in the selected state. Otherwise it shows the
            /// entry, marks its icon, and then hides the sheet of every entry found in a particular
            /// helper state after that marking.
            /// </summary>
            private void SelectEntry(OutlineManager reasonLength) {
                if ((int)reasonLength.icon.OrderOptions == MenuItemHelper.UnregisterIcon(47628)) {
                    {
                        return;
                    }
                }
                ClosePlugin(reasonLength, MenuItemHelper.UnregisterIcon(47632) != 0);
                iconBandModel.ClosePlugin(reasonLength.icon.UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47636));
                int a = MenuItemHelper.UnregisterIcon(47640);
                while (a != entries.Count) {
                    {
                        OutlineManager b = entries[a];
                        if ((int)b.icon.OrderOptions == MenuItemHelper.UnregisterIcon(47644)) {
                            {
                                iconBandModel.ClosePlugin(b.icon.UnregisterIcon, (ProcessInvoker.ConfigResolver)MenuItemHelper.UnregisterIcon(47648));
                                multiSheetModel.EditDirectory(b.sheet);
                            }
                        }
                        a += MenuItemHelper.UnregisterIcon(47652);
                    }
                }
            }
            /// <summary>
            /// Maps a WindowContext to its index in entries. The argument is cast to
            /// OutlineManager, so a WindowContext from another implementation becomes null and is
            /// treated as not found.
            /// </summary>
            private int IndexOfEntry(PathOptions.WindowContext entry) {
                if (entry == null) {
                    throw new System.ArgumentNullException();
                }
                int a = entries.IndexOf(entry as OutlineManager);
                // A result equal to the helper value means the entry is absent, and the method
                // throws ArgumentException. Every public caller therefore fails for a stale or
                // foreign entry.
                if (a == MenuItemHelper.UnregisterIcon(47656)) {
                    throw new System.ArgumentException();
                }
                return a;
            }
            /// <summary>
            /// Change callback for multiSheetModel. It only notifies this service's listeners; the
            /// overload below does the same for iconBandModel.
            /// </summary>
            private void ClosePlugin(TreeNodeProvider.DatabaseDictionary reasonLength) {
                CloneWindow();
            }
            private void ClosePlugin(ProcessInvoker.XmlFileProvider reasonLength) {
                CloneWindow();
            }
            /// <summary>
            /// Calls each content listener with this service. Count is re-read each pass, so a
            /// listener added during notification is also called. If a listener throws, the
            /// remaining ones are not called.
            /// </summary>
            private void CloneWindow() {
                int a = MenuItemHelper.UnregisterIcon(47676);
                while (a != contentsListeners.Count) {
                    {
                        contentsListeners[a].Invoke(this);
                        a += MenuItemHelper.UnregisterIcon(47680);
                    }
                }
            }
            /// <summary>
            /// Pairs one sheet with one icon. The fields are public but the class is private, so
            /// only PageService can change them. Code outside reads them through the WindowContext
            /// properties.
            /// </summary>
            private sealed class OutlineManager : PathOptions.WindowContext {
                public TreeNodeProvider.SymbolHelper sheet;
                public ProcessInvoker.DirectoryAttribute icon;
                public OutlineManager() {
                }
                public TreeNodeProvider.SymbolHelper UnregisterIcon {
                    get {
                        return sheet;
                    }
                }
                public ProcessInvoker.DirectoryAttribute PrintPartition {
                    get {
                        return icon;
                    }
                }
            }
            /// <summary>
            /// Result of ExitDrive: entry indices in the order multiSheetModel chose, plus the
            /// index of the marked entry or the helper default.
            /// </summary>
            private sealed class DeploymentHelper : PathOptions.WindowSettings {
                public System.Collections.Generic.List<int> order;
                public int selectedIndex;
                public DeploymentHelper() {
                }
                public System.Collections.Generic.IReadOnlyList<int> UnregisterIcon {
                    get {
                        return order;
                    }
                }
                public int PrintPartition {
                    get {
                        return selectedIndex;
                    }
                }
            }
            /// <summary>
            /// Signature for content listeners and pendingListener. It receives the service itself
            /// under its read-only MenuTable type.
            /// </summary>
            public delegate void DriveConverter(PathOptions.MenuTable model);
        }
        /// <summary>
        /// Horizontal or vertical LinearLayout whose children are the map view, the sheet view and
        /// the icon band, added in that order. It shows or hides them from the model and paints the
        /// dragged icon on top of them. A control and a model are attached and detached separately.
        /// </summary>
        public sealed class View : Android.Widget.LinearLayout, PathOptions.DeviceInfo, WindowConverter.QueueType {
            private PathOptions.MenuTable model;
            private WindowConverter.NetworkSet control;
            private MenuSite.View mapView;
            private TreeNodeProvider.View multiSheetView;
            private ProcessInvoker.View iconBandView;
            private Android.Graphics.Paint dragPaint;
            private Android.Graphics.Paint blackStrokePaint;
            public View(Android.Content.Context ctx, PackageScope typefaces) : base(ctx) {
                dragPaint = new Android.Graphics.Paint();
                blackStrokePaint = new Android.Graphics.Paint();
                // a compares two ProcessResolver values. It decides the layout direction and
                // whether b is used as the icon band's width or its height.
                bool a = ProcessResolver.HideResource > ProcessResolver.OrderOptions;
                // b is a size in pixels from ProjectInfo. ProjectInfo.UnregisterIcon supplies it
                // when a is true and ProjectInfo.PrintPartition otherwise, each with its own pair
                // of helper values.
                int b = a ? ProjectInfo.UnregisterIcon(MenuItemHelper.arh(47812), MenuItemHelper.arh(47816), MenuItemHelper.UnregisterIcon(47820), ProjectInfo.reasonLength) : ProjectInfo.PrintPartition(MenuItemHelper.arh(47800), MenuItemHelper.arh(47804), MenuItemHelper.UnregisterIcon(47808), ProjectInfo.reasonLength);
                // The map view and the sheet view share the typefaces. The icon band instead
                // receives the band size b.
                mapView = new MenuSite.View(ctx, typefaces);
                ((Android.Views.View)mapView).LayoutParameters = (Android.Views.ViewGroup.LayoutParams)new Android.Widget.LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(47824), MenuItemHelper.UnregisterIcon(47828), MenuItemHelper.arh(47832));
                this.AddView((Android.Views.View)mapView);
                multiSheetView = new TreeNodeProvider.View(ctx, typefaces);
                ((Android.Views.View)multiSheetView).LayoutParameters = (Android.Views.ViewGroup.LayoutParams)new Android.Widget.LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(47836), MenuItemHelper.UnregisterIcon(47840), MenuItemHelper.arh(47844));
                this.AddView((Android.Views.View)multiSheetView);
                iconBandView = new ProcessInvoker.View(ctx, b);
                // When a is true, b becomes the icon band's width and a helper value its height;
                // when a is false, the two are swapped. The band thus runs across the layout in
                // either direction.
                iconBandView.LayoutParameters = (Android.Views.ViewGroup.LayoutParams)new Android.Widget.LinearLayout.LayoutParams(a ? b : MenuItemHelper.UnregisterIcon(47848), a ? MenuItemHelper.UnregisterIcon(47852) : b, MenuItemHelper.arh(47856));
                this.AddView((Android.Views.View)iconBandView);
                // The direction is chosen from the same a, so it always agrees with how b was
                // applied above.
                Orientation = (Android.Widget.Orientation)(a ? MenuItemHelper.UnregisterIcon(47864) : MenuItemHelper.UnregisterIcon(47860));
                this.SetWillNotDraw(MenuItemHelper.UnregisterIcon(47868) != 0);
                // dragPaint draws the dragged bitmap in DispatchDraw with this alpha.
                // blackStrokePaint draws its outline.
                dragPaint.Alpha = MenuItemHelper.UnregisterIcon(47872);
                blackStrokePaint.SetStyle(Android.Graphics.Paint.Style.Stroke);
                blackStrokePaint.Color = Android.Graphics.Color.Black;
            }
            public int SheetTitleTextLimit {
                set {
                    multiSheetView.SheetTitleTextLimit = value;
                }
            }
            public WindowConverter.QueueType MapView {
                get {
                    return mapView;
                }
            }
            public TreeNodeProvider.ConfigType MultiSheetView {
                get {
                    return multiSheetView;
                }
            }
            public WindowConverter.QueueType IconBandView {
                get {
                    return iconBandView;
                }
            }
            public MenuSite.View MapViewImpl {
                get {
                    return mapView;
                }
            }
            public TreeNodeProvider.View MultiSheetViewImpl {
                get {
                    return multiSheetView;
                }
            }
            public ProcessInvoker.View IconBandViewImpl {
                get {
                    return iconBandView;
                }
            }
            /// <summary>
            /// Accepts one control at a time. The control must provide a PathOptions.DriveSettings
            /// service, or WindowConverter.DriveEventArgs is thrown. A second call before
            /// DetachControl throws InvalidOperationException.
            /// </summary>
            public void AttachControl(WindowConverter.NetworkSet control) {
                if (control == null) {
                    {
                        throw new System.ArgumentNullException();
                    }
                }
                if (control.CopyNetwork<PathOptions.DriveSettings>() == null) {
                    {
                        throw new WindowConverter.DriveEventArgs();
                    }
                }
                if (this.control != null) {
                    {
                        throw new System.InvalidOperationException();
                    }
                }
                this.control = control;
                // If the view is already on screen, the service is told at once. This is the same
                // call OnVisibilityChanged makes later when the view becomes shown.
                if (this.IsShown) {
                    {
                        this.control.CopyNetwork<PathOptions.DriveSettings>().UnregisterIcon();
                    }
                }
            }
            /// <summary>
            /// Detaches the child views' controls before clearing its own. The map view has no
            /// DetachControl call here.
            /// </summary>
            public void DetachControl() {
                multiSheetView.DetachControl();
                iconBandView.DetachControl();
                control = null;
            }
            /// <summary>
            /// Attaches each child view to its matching sub-model and sets visibility right away
            /// from the new model. A model attached earlier is replaced without calling
            /// DetachModel.
            /// </summary>
            public void AttachModel(PathOptions.MenuTable model) {
                if (model == null) {
                    {
                        throw new System.ArgumentNullException();
                    }
                }
                this.model = model;
                mapView.AttachModel(this.model.DisposeAssembly);
                multiSheetView.AttachModel(this.model.UncheckAddin);
                iconBandView.AttachModel(this.model.RegisterGroup);
                OnContentsChanged(this.model);
            }
            public void DetachModel() {
                mapView.DetachModel();
                multiSheetView.DetachModel();
                iconBandView.DetachModel();
                model = null;
            }
            /// <summary>
            /// Space between the bottom of the sheet view and the bottom of this layout. For
            /// example, a Height of 1000 with a sheet view Bottom of 800 gives 200.
            /// </summary>
            public int BottomMenuMargin {
                get {
                    return base.Height - ((Android.Views.View)multiSheetView).Bottom;
                }
            }
            /// <summary>
            /// Only requests a redraw, so that DispatchDraw paints the dragged icon at its new
            /// position.
            /// </summary>
            public void OnIconDragContentsChanged(PaneConverter.ResourceDictionary model) {
                this.Invalidate();
            }
            /// <summary>
            /// Sets the visibility of all three children from model. The map view depends on
            /// whether the mode is TemplateProvider.reasonLength, and the sheet view on the mode as
            /// an integer. The icon band also depends on FormatNetwork and on its item count.
            /// </summary>
            public void OnContentsChanged(PathOptions.MenuTable model) {
                MenuSite.View a = mapView;
                int e;
                if (model.NavigateQueue != PathOptions.TemplateProvider.reasonLength) {
                    {
                        e = MenuItemHelper.UnregisterIcon(47716);
                    }
                } else {
                    {
                        e = MenuItemHelper.UnregisterIcon(47720);
                    }
                }
                ((Android.Views.View)a).Visibility = (Android.Views.ViewStates)e;
                ((Android.Views.View)multiSheetView).Visibility = (Android.Views.ViewStates)((int)model.NavigateQueue == MenuItemHelper.UnregisterIcon(47724) ? MenuItemHelper.UnregisterIcon(47732) : MenuItemHelper.UnregisterIcon(47728));
                ProcessInvoker.View r = iconBandView;
                int y;
                // The icon band gets one visibility only when the mode matches and, in addition,
                // FormatNetwork is set or the band holds fewer items than a helper count. It gets
                // the other visibility in every other case.
                if ((int)model.NavigateQueue == MenuItemHelper.UnregisterIcon(47736) && (model.FormatNetwork || ((System.Collections.Generic.IReadOnlyCollection<ProcessInvoker.DirectoryAttribute>)model.RegisterGroup.GenerateResource).Count < MenuItemHelper.UnregisterIcon(47740))) {
                    y = MenuItemHelper.UnregisterIcon(47748);
                } else {
                    y = MenuItemHelper.UnregisterIcon(47744);
                }
                r.Visibility = (Android.Views.ViewStates)y;
            }
            /// <summary>
            /// Keeps the control's DriveSettings service in step with visibility. The service's
            /// UnregisterIcon runs when the view becomes shown and its PrintPartition when it is
            /// hidden. Nothing is called when no control is attached.
            /// </summary>
            protected override void OnVisibilityChanged(Android.Views.View changedView, Android.Views.ViewStates visibility) {
                base.OnVisibilityChanged(changedView, visibility);
                if (control != null) {
                    if (this.IsShown) {
                        control.CopyNetwork<PathOptions.DriveSettings>().UnregisterIcon();
                    }
                    else {
                        control.CopyNetwork<PathOptions.DriveSettings>().PrintPartition();
                    }
                }
            }
            /// <summary>
            /// The children are drawn first, so the drag image appears on top of them. Nothing
            /// extra is drawn without a model or while ClearAssembly.UnregisterComponent is false.
            /// </summary>
            protected override void DispatchDraw(Android.Graphics.Canvas canvas) {
                base.DispatchDraw(canvas);
                if (model == null) {
                    {
                        return;
                    }
                }
                if (model.ClearAssembly.UnregisterComponent) {
                    {
                        // a receives this view's screen position from GetLocationOnScreen.
                        // Subtracting it below turns the drag point, BuildMenu, into this view's
                        // own coordinates.
                        int[] a = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(47752));
                        this.GetLocationOnScreen(a);
                        // The overlay is drawn only when both levels of RemoveMemory and the
                        // bitmap are present.
                        if (model.ClearAssembly.RemoveMemory.RemoveMemory != null) {
                            {
                                if (model.ClearAssembly.RemoveMemory.RemoveMemory.UnregisterIcon != null) {
                                    {
                                        Android.Graphics.Bitmap b = model.ClearAssembly.RemoveMemory.RemoveMemory.UnregisterIcon;
                                        // Scales the bitmap to fit a box from ProjectInfo while
                                        // keeping its aspect ratio. For example, a 200 by 100
                                        // bitmap in a 96 by 96 box gives min(0.48, 0.96) = 0.48,
                                        // so it is drawn 96 by 48.
                                        float e = System.Math.Min((float)ProjectInfo.UnregisterIcon(MenuItemHelper.arh(47756), MenuItemHelper.arh(47760), MenuItemHelper.UnregisterIcon(47764), ProjectInfo.reasonLength) / (float)b.Width, (float)ProjectInfo.PrintPartition(MenuItemHelper.arh(47768), MenuItemHelper.arh(47772), MenuItemHelper.UnregisterIcon(47776), ProjectInfo.reasonLength) / (float)b.Height);
                                        System.Drawing.Rectangle h = new System.Drawing.Rectangle(model.ClearAssembly.BuildMenu.X - a[MenuItemHelper.UnregisterIcon(47780)], model.ClearAssembly.BuildMenu.Y - a[MenuItemHelper.UnregisterIcon(47784)], (int)(b.Width * e), (int)(b.Height * e));
                                        // Moves the rectangle left by a fraction of its width and
                                        // up by a fraction of its height, so the image is placed
                                        // relative to the drag point rather than starting at it.
                                        h.X = h.X - h.Width / MenuItemHelper.UnregisterIcon(47788);
                                        h.Y = h.Y - h.Height * MenuItemHelper.UnregisterIcon(47792) / MenuItemHelper.UnregisterIcon(47796);
                                        // A null source rectangle draws the whole bitmap scaled
                                        // into the destination. The stroke outline is drawn after
                                        // it, on top.
                                        canvas.DrawBitmap(b, (Android.Graphics.Rect)null, new Android.Graphics.Rect(h.Left, h.Top, h.Right, h.Bottom), dragPaint);
                                        canvas.DrawRect(h.Left, h.Top, h.Right, (float)h.Bottom, blackStrokePaint);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Controller that links PageService to a PathOptions.DeviceInfo view. ListDeployment
        /// creates the map, sheet and icon-band controllers, and their callbacks lead into the
        /// private handlers below. Each handler finds the entry concerned, calls beforeChange
        /// before it changes anything, and calls afterChange when the PageService call reports a
        /// change.
        /// </summary>
        public sealed class PackageEventArgs : WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>, PathOptions.DriveSettings {
            public delegate void PageScope(PathOptions.WindowContext presentation);
            public delegate void StubSettings();
            private MenuSite.DriveFactory mapController;
            private TreeNodeProvider.WindowTable sheetController;
            private ProcessInvoker.TreeNodeList iconBandController;
            private ProcessInvoker.DirectoryAttribute draggedIcon;
            /// <summary>
            /// beforeChange and afterChange are set by ResolveSolution and may stay null.
            /// RegisterDockingPane and PublishDrive check for null before invoking them.
            /// </summary>
            private PathOptions.PackageEventArgs.StubSettings beforeChange;
            private PathOptions.PackageEventArgs.StubSettings afterChange;
            /// <summary>
            /// Called when an icon event arrives in the TemplateProvider.reasonLength mode, in
            /// place of any edit.
            /// </summary>
            private PathOptions.PackageEventArgs.PageScope presentationRequested;
            public PackageEventArgs(PathOptions.PageService reasonLength, PathOptions.DeviceInfo nodeInstance) : base(reasonLength, nodeInstance) {
            }
            /// <summary>
            /// Configures the map and sheet controllers with the caller's settings and stores the
            /// three hooks. It dereferences mapController and sheetController, so it needs
            /// ListDeployment to have created them and EditPartition not yet to have cleared them.
            /// </summary>
            public void ResolveSolution(MenuSite.DriveFactory.DockingPaneProvider reasonLength, MenuSite.DriveFactory.DockingPaneProvider nodeInstance, PathOptions.PackageEventArgs.StubSettings onBeforeChange, PathOptions.PackageEventArgs.StubSettings onAfterChange, ToolbarQueue.ConfigService.GroupToken pathSet, ToolbarQueue.ConfigService.IconOptions propStoreCache, TreeNodeProvider.WindowTable.XmlFileManager managerCollection, MemoryTree.DatabaseContext.BookmarkOptions syncObjectLength, MemoryTree.DatabaseContext.BookmarkOptions rootPropStore, MemoryTree.DatabaseContext.BookmarkConverter idPosition, MemoryTree.DatabaseContext.BookmarkConverter managerCount, MemoryTree.DatabaseContext.BookmarkOptions namesSet, MemoryTree.DatabaseContext.BookmarkOptions linePosition, MenuSite.DriveFactory.AddinOptions logAvailable, PathOptions.PackageEventArgs.PageScope onPresentationRequested, PaneFactory containerID, MenuSite.DriveFactory.DriveStream previousNode, MenuSite.DriveFactory.ConditionLayout namesID, MenuSite.DriveFactory.ToolbarType childUri) {
                mapController.ResolveSolution(null, reasonLength, nodeInstance, null, null, null, null, null, null, null, previousNode, null, null);
                beforeChange = onBeforeChange;
                afterChange = onAfterChange;
                // The sheet controller receives the same handler delegates as in ListDeployment,
                // together with the caller's settings.
                sheetController.ResolveSolution(new TreeNodeProvider.WindowTable.DialogManager(ResolveSolution), new TreeNodeProvider.WindowTable.PackageLayout(ResolveSolution), new TreeNodeProvider.WindowTable.PackageLayout(ChangeQueue), pathSet, propStoreCache, managerCollection, syncObjectLength, rootPropStore, idPosition, managerCount, namesSet, linePosition, new MenuSite.DriveFactory.OutlineStream(ResolveSolution), new MenuSite.DriveFactory.ReferenceSet(ResolveSolution), new MenuSite.DriveFactory.ReferenceSet(ChangeQueue), logAvailable, containerID, previousNode, namesID, childUri);
                presentationRequested = onPresentationRequested;
            }
            /// <summary>
            /// DriveSettings member that the View calls when it becomes shown. It forwards to
            /// PageService's EditDirectory through the WindowConverter.DialogSite type;
            /// PrintPartition below does the same with EnableRegistry when the View is hidden.
            /// </summary>
            public void UnregisterIcon() {
                ((WindowConverter.DialogSite)((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution).EditDirectory();
            }
            public void PrintPartition() {
                ((WindowConverter.DialogSite)((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution).EnableRegistry();
            }
            /// <summary>
            /// Creates the three controllers. Each pairs one concrete sub-model from PageService
            /// with the matching child view. ResolveSolution and ChangeQueue are passed in pairs,
            /// and the icon band also gets RegisterDockingPane and BeginIconDrag.
            /// </summary>
            protected override void ListDeployment() {
                mapController = new MenuSite.DriveFactory(((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.MapModelImpl, ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).View.MapView);
                mapController.ResolveSolution(null, null, null, null, null, null, null, null, null, null, null, null, null);
                sheetController = new TreeNodeProvider.WindowTable(((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.MultiSheetModelImpl, ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).View.MultiSheetView);
                sheetController.ResolveSolution(new TreeNodeProvider.WindowTable.DialogManager(ResolveSolution), new TreeNodeProvider.WindowTable.PackageLayout(ResolveSolution), new TreeNodeProvider.WindowTable.PackageLayout(ChangeQueue), null, null, null, null, null, null, null, null, null, new MenuSite.DriveFactory.OutlineStream(ResolveSolution), new MenuSite.DriveFactory.ReferenceSet(ResolveSolution), new MenuSite.DriveFactory.ReferenceSet(ChangeQueue), null, null, null, null, null);
                iconBandController = new ProcessInvoker.TreeNodeList(((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.IconBandModelImpl, ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).View.IconBandView);
                iconBandController.ResolveSolution(new ProcessInvoker.TreeNodeList.SelectionStack(ResolveSolution), new ProcessInvoker.TreeNodeList.SelectionStack(ChangeQueue), new ProcessInvoker.TreeNodeList.SelectionStack(RegisterDockingPane), new ProcessInvoker.TreeNodeList.Function(BeginIconDrag), new ProcessInvoker.TreeNodeList.OutlineDesigner(ResolveSolution), new ProcessInvoker.TreeNodeList.OutlineDesigner(ChangeQueue));
            }
            /// <summary>
            /// Registers this object as the PathOptions.DriveSettings service that
            /// View.AttachControl and OnVisibilityChanged look up through CopyNetwork.
            /// </summary>
            protected override void SaveStub() {
                this.AddService<PathOptions.DriveSettings>(this);
            }
            /// <summary>
            /// Releases each controller and sets it to null. After this, the public ResolveSolution
            /// would fail on mapController.
            /// </summary>
            protected override void EditPartition() {
                mapController.AllocateBitmap();
                mapController = null;
                sheetController.AllocateBitmap();
                sheetController = null;
                iconBandController.AllocateBitmap();
                iconBandController = null;
            }
            /// <summary>
            /// Icon handler that removes the entry. beforeChange fires as soon as the entry is
            /// found. afterChange fires only when PageService.ClosePlugin reports a removal, so
            /// beforeChange can fire without a matching afterChange.
            /// </summary>
            private void ResolveSolution(ProcessInvoker.XmlFileProvider reasonLength, ProcessInvoker.DirectoryAttribute nodeInstance) {
                PathOptions.WindowContext a = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(nodeInstance);
                if (a == null) {
                    {
                        return;
                    }
                }
                RegisterDockingPane();
                if (((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(a)) {
                    {
                        PublishDrive();
                    }
                }
            }
            /// <summary>
            /// Icon handler. In TemplateProvider.reasonLength mode it only requests presentation.
            /// When ToggleComponent is false, it shows an entry in state zero or hides one in a
            /// helper state. Otherwise, and only while FormatNetwork is clear, it selects the entry
            /// through asn.
            /// </summary>
            private void ChangeQueue(ProcessInvoker.XmlFileProvider reasonLength, ProcessInvoker.DirectoryAttribute nodeInstance) {
                PathOptions.WindowContext a = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(nodeInstance);
                if (a == null) {
                    {
                        return;
                    }
                }
                if (((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.NavigateQueue == PathOptions.TemplateProvider.reasonLength) {
                    {
                        ResolveSolution(a);
                        return;
                    }
                }
                if (!((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ToggleComponent) {
                    {
                        bool b = MenuItemHelper.UnregisterIcon(47876) != 0;
                        RegisterDockingPane();
                        // b starts from a helper default. It is replaced only for state zero
                        // (show) or one helper state (hide), and it decides whether afterChange
                        // fires.
                        if ((int)nodeInstance.OrderOptions == 0) {
                            {
                                b = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.EditDirectory(a, MenuItemHelper.UnregisterIcon(47880) != 0);
                            }
                        } else if ((int)nodeInstance.OrderOptions == MenuItemHelper.UnregisterIcon(47884)) {
                            {
                                b = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.EditDirectory(a);
                            }
                        }
                        if (b) {
                            {
                                PublishDrive();
                            }
                        }
                    }
                } else if (!((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.FormatNetwork) {
                    // Selection branch. In one helper state, asn runs before beforeChange and
                    // afterChange never fires. In state zero, beforeChange, asn and afterChange
                    // run in that order.
                    if ((int)a.PrintPartition.OrderOptions != MenuItemHelper.UnregisterIcon(47888)) {
                        if ((int)a.PrintPartition.OrderOptions == MenuItemHelper.UnregisterIcon(47892)) {
                            {
                                ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.asn(a);
                                RegisterDockingPane();
                            }
                        } else if ((int)a.PrintPartition.OrderOptions == 0) {
                            {
                                RegisterDockingPane();
                                ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.asn(a);
                                PublishDrive();
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Second icon handler. It follows the same mode and ToggleComponent branches as
            /// ChangeQueue, but also sets FormatNetwork before asn. Setting that flag notifies
            /// listeners and pendingListener before the selection happens.
            /// </summary>
            private void RegisterDockingPane(ProcessInvoker.XmlFileProvider reasonLength, ProcessInvoker.DirectoryAttribute nodeInstance) {
                PathOptions.WindowContext a = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(nodeInstance);
                if (a == null) {
                    {
                        return;
                    }
                }
                if (((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.NavigateQueue == PathOptions.TemplateProvider.reasonLength) {
                    {
                        ResolveSolution(a);
                        return;
                    }
                }
                if (!((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ToggleComponent) {
                    {
                        if ((int)a.PrintPartition.OrderOptions == 0) {
                            {
                                // FormatNetwork is set from whether the sheet count,
                                // UncheckAddin.QuoteLine.ReduceTreeNode, equals a helper value.
                                RegisterDockingPane();
                                ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.FormatNetwork = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.UncheckAddin.QuoteLine.ReduceTreeNode == MenuItemHelper.UnregisterIcon(47896);
                                ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.asn(a);
                                PublishDrive();
                            }
                        } else if ((int)a.PrintPartition.OrderOptions == MenuItemHelper.UnregisterIcon(47900)) {
                            {
                                ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.FormatNetwork = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.UncheckAddin.QuoteLine.ReduceTreeNode == MenuItemHelper.UnregisterIcon(47904);
                                ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.asn(a);
                                RegisterDockingPane();
                            }
                        }
                    }
                } else if (!((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.FormatNetwork) {
                    // Runs only while FormatNetwork is clear. Depending on the entry's state, it
                    // either only sets the flag or sets it and selects the entry, with
                    // beforeChange and sometimes afterChange.
                    if ((int)a.PrintPartition.OrderOptions == MenuItemHelper.UnregisterIcon(47908)) {
                        {
                            ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.FormatNetwork = MenuItemHelper.UnregisterIcon(47912) != 0;
                        }
                    } else if ((int)a.PrintPartition.OrderOptions == MenuItemHelper.UnregisterIcon(47916)) {
                        {
                            ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.FormatNetwork = MenuItemHelper.UnregisterIcon(47920) != 0;
                            ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.asn(a);
                            RegisterDockingPane();
                        }
                    } else if ((int)a.PrintPartition.OrderOptions == 0) {
                        {
                            RegisterDockingPane();
                            ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.FormatNetwork = MenuItemHelper.UnregisterIcon(47924) != 0;
                            ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.asn(a);
                            PublishDrive();
                        }
                    }
                }
            }
            /// <summary>
            /// Sheet handler. Its entry lookup throws while b_ is set. An unknown sheet is ignored.
            /// The branches below depend on ToggleComponent and FormatNetwork.
            /// </summary>
            private void ResolveSolution(TreeNodeProvider.SymbolHelper reasonLength) {
                PathOptions.WindowContext a = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(reasonLength);
                if (a == null) {
                    {
                        return;
                    }
                }
                // When ToggleComponent is false, FormatNetwork is set from the sheet count and the
                // entry is selected. If FormatNetwork is already set, PageService.EnableRegistry
                // clears the marked entries instead.
                if (!((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ToggleComponent) {
                    {
                        ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.FormatNetwork = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.UncheckAddin.QuoteLine.ReduceTreeNode == MenuItemHelper.UnregisterIcon(47928);
                        ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.asn(a);
                        RegisterDockingPane();
                    }
                }
                else if (!((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.FormatNetwork) {
                    {
                        ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.FormatNetwork = MenuItemHelper.UnregisterIcon(47932) != 0;
                    }
                }
                else
                {
                    {
                        ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.EnableRegistry();
                        RegisterDockingPane();
                    }
                }
            }
            /// <summary>
            /// Resizes a sheet from a ConditionLoader. Values that are still at the tested defaults
            /// fall back to loader's other fields, and UpdateContext chooses which of the two
            /// size values is used.
            /// </summary>
            private void ResolveSolution(TreeNodeProvider.SymbolHelper sheet, ConditionLoader loader, bool addressToken) {
                PathOptions.WindowContext a = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(sheet);
                // Returns without calling beforeChange when the sheet has no entry or its
                // CloseConfig is null.
                if (a == null || sheet.CloseConfig == null) {
                    {
                        return;
                    }
                }
                RegisterDockingPane();
                // b and e start at helper defaults and h starts at BuilderInfo.reasonLength. When
                // addressToken is set, all three are taken from loader's primary fields; the
                // checks below then replace any value still at its default.
                int b = MenuItemHelper.UnregisterIcon(47936), e = MenuItemHelper.UnregisterIcon(47940);
                ToolboxEditor h = BuilderInfo.reasonLength;
                if (addressToken) {
                    {
                        b = loader.PrintPartition;
                        e = loader.OrderOptions;
                        h = loader.AddOutline;
                    }
                }
                if (b == MenuItemHelper.UnregisterIcon(47944)) {
                    {
                        b = loader.UnregisterIcon;
                    }
                }
                if (e == MenuItemHelper.UnregisterIcon(47948)) {
                    {
                        e = loader.HideResource;
                    }
                }
                if (h == null) {
                    {
                        h = loader.UpdateBookmark;
                    }
                }
                // The chosen size value goes through PageService.ClosePlugin(entry, int). If that
                // value already equals the sheet's current value, the call returns early, and no
                // geometry is written and afterChange does not fire.
                if (((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(a, ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.UpdateContext ? e : b)) {
                    {
                        System.Drawing.PointF l = sheet.OrderTextFile;
                        System.Drawing.SizeF p = sheet.OrderOptions;
                        // New position = h offset plus sheet position times h scale, for each
                        // axis. For example, OrderTextFile 10, CloseConfig 2 and l.X 5 give X =
                        // 20. The size is computed the same way from the sheet's OrderOptions
                        // size.
                        System.Drawing.PointF r = new System.Drawing.PointF(h.OrderTextFile + l.X * h.CloseConfig, h.Connect + l.Y * h.UpdateBookmark);
                        System.Drawing.SizeF s = new System.Drawing.SizeF(h.UnregisterIcon + p.Width * h.PrintPartition, h.HideResource + p.Height * h.OrderOptions);
                        ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.MultiSheetModelImpl.ClosePlugin(sheet, s);
                        ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.MultiSheetModelImpl.ClosePlugin(sheet, r);
                        PublishDrive();
                    }
                }
            }
            /// <summary>
            /// Both wrappers pass loader on with a fixed helper flag. The two flags differ, so the
            /// two callbacks read different loader fields.
            /// </summary>
            private void ResolveSolution(TreeNodeProvider.SymbolHelper reasonLength, ConditionLoader nodeInstance) {
                ResolveSolution(reasonLength, nodeInstance, MenuItemHelper.UnregisterIcon(47952) != 0);
            }
            private void ChangeQueue(TreeNodeProvider.SymbolHelper reasonLength, ConditionLoader nodeInstance) {
                ResolveSolution(reasonLength, nodeInstance, MenuItemHelper.UnregisterIcon(47956) != 0);
            }
            /// <summary>
            /// Starts an icon drag from the map. It is refused unless the mode matches a helper
            /// value and there are at least a helper number of sheets. The map item is mapped to
            /// its sheet, the sheet to its entry, and the entry to its icon, and the icon is then
            /// handed to BeginIconDrag.
            /// </summary>
            private bool ResolveSolution(MenuSite.ActivityDesigner reasonLength) {
                if ((int)((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.NavigateQueue != MenuItemHelper.UnregisterIcon(47960) || ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.UncheckAddin.QuoteLine.ReduceTreeNode < MenuItemHelper.UnregisterIcon(47964)) {
                    {
                        return MenuItemHelper.UnregisterIcon(47968) != 0;
                    }
                }
                TreeNodeProvider.SymbolHelper a = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.MultiSheetModelImpl.ClosePlugin(reasonLength);
                PathOptions.WindowContext @as = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(a);
                ProcessInvoker.XmlFileProvider b = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.RegisterGroup;
                ProcessInvoker.DirectoryAttribute e = @as.PrintPartition;
                return BeginIconDrag(b, e);
            }
            /// <summary>
            /// Map drag moves and drag ends are forwarded unchanged to the integer handlers; the
            /// map item argument is not used.
            /// </summary>
            private void ResolveSolution(MenuSite.ActivityDesigner reasonLength, int nodeInstance, int addressToken) {
                ResolveSolution(nodeInstance, addressToken);
            }
            private void ChangeQueue(MenuSite.ActivityDesigner reasonLength, int nodeInstance, int addressToken) {
                ChangeQueue(nodeInstance, addressToken);
            }
            /// <summary>
            /// Starts a drag under the same mode and sheet-count gate as above. iconDragModel is
            /// started with the icon's details, and the icon is kept in draggedIcon until
            /// ChangeQueue(int, int) ends the drag.
            /// </summary>
            private bool BeginIconDrag(ProcessInvoker.XmlFileProvider model, ProcessInvoker.DirectoryAttribute slot) {
                if ((int)((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.NavigateQueue != MenuItemHelper.UnregisterIcon(47972) || ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.UncheckAddin.QuoteLine.ReduceTreeNode < MenuItemHelper.UnregisterIcon(47976)) {
                    {
                        return MenuItemHelper.UnregisterIcon(47980) != 0;
                    }
                }
                ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.IconDragModelImpl.ClosePlugin(slot.PrintPartition.ReduceSelection, slot.PrintPartition.RebuildPartition);
                draggedIcon = slot;
                return MenuItemHelper.UnregisterIcon(47984) != 0;
            }
            /// <summary>
            /// Drag move. The new screen point is stored in BuildMenu, which View.DispatchDraw
            /// reads to place the overlay.
            /// </summary>
            private void ResolveSolution(int reasonLength, int nodeInstance) {
                ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.IconDragModelImpl.BuildMenu = new System.Drawing.Point(reasonLength, nodeInstance);
                ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.IconDragModelImpl.EditDirectory();
            }
            /// <summary>
            /// Drag end. The drag model is stopped and draggedIcon is cleared before any checks, so
            /// a second end event, or one with no drag started, returns here without doing
            /// anything.
            /// </summary>
            private void ChangeQueue(int reasonLength, int nodeInstance) {
                ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.IconDragModelImpl.EnableRegistry();
                ProcessInvoker.DirectoryAttribute a = draggedIcon;
                draggedIcon = null;
                if (a == null) {
                    {
                        return;
                    }
                }
                // The screen point is converted into the sheet view's container coordinates before
                // hit testing. ToggleXmlFile returns a helper value when no sheet lies under the
                // point.
                System.Drawing.Point b = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).View.MultiSheetView.ScreenToContainerPosition(new System.Drawing.Point(reasonLength, nodeInstance));
                int e = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.UncheckAddin.QuoteLine.ToggleXmlFile(b.X, b.Y);
                if (e == MenuItemHelper.UnregisterIcon(47988)) {
                    {
                        return;
                    }
                }
                PathOptions.WindowContext h = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(a);
                if (h == null) {
                    {
                        return;
                    }
                }
                // The hit index picks a PrintDomain item, which is mapped to a sheet and then to
                // its entry. Any lookup that returns null ends the drag without a change.
                TreeNodeProvider.SymbolHelper l = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.MultiSheetModelImpl.ClosePlugin(((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.UncheckAddin.PrintDomain[e]);
                if (l == null) {
                    {
                        return;
                    }
                }
                RegisterDockingPane();
                PathOptions.WindowContext p = ((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(l);
                // Dropping onto the dragged icon's own entry is ignored, although beforeChange has
                // already fired.
                if (p == null || p == h) {
                    {
                        return;
                    }
                }
                // The target entry comes first and the dragged entry second.
                // PageService.ClosePlugin(WindowContext, WindowContext) only accepts the first in
                // one of two states, and afterChange fires only when it reports a change.
                if (((WindowConverter.LineService<PathOptions.PageService, PathOptions.DeviceInfo>)this).ResolveSolution.ClosePlugin(p, h)) {
                    {
                        PublishDrive();
                    }
                }
            }
            /// <summary>
            /// Null-safe call of the hook set through ResolveSolution. PublishDrive below does the
            /// same for afterChange.
            /// </summary>
            private void RegisterDockingPane() {
                if (beforeChange != null) {
                    beforeChange.Invoke();
                }
            }
            private void PublishDrive() {
                if (afterChange != null) {
                    afterChange.Invoke();
                }
            }
            /// <summary>
            /// Null-safe request to present the entry, used by the icon handlers in
            /// TemplateProvider.reasonLength mode.
            /// </summary>
            private void ResolveSolution(PathOptions.WindowContext reasonLength) {
                if (presentationRequested != null) {
                    presentationRequested.Invoke(reasonLength);
                }
            }
        }
        /// <summary>
        /// Gives the controller the three child views of View under their interface types.
        /// </summary>
        public interface DeviceInfo : WindowConverter.QueueType {
            WindowConverter.QueueType MapView {
                get;
            }
            TreeNodeProvider.ConfigType MultiSheetView {
                get;
            }
            WindowConverter.QueueType IconBandView {
                get;
            }
        }
        /// <summary>
        /// Visibility callbacks, shown and hidden, that the View calls on the control's service.
        /// PackageEventArgs implements them.
        /// </summary>
        public interface DriveSettings {
            void UnregisterIcon();
            void PrintPartition();
        }
        /// <summary>
        /// Read-only view of PageService passed to listeners and used by View. It has no members
        /// that change anything.
        /// </summary>
        public interface MenuTable {
            PathOptions.TemplateProvider NavigateQueue {
                get;
            }
            MenuSite.ActivityDesigner DisposeAssembly {
                get;
            }
            TreeNodeProvider.DatabaseDictionary UncheckAddin {
                get;
            }
            ProcessInvoker.XmlFileProvider RegisterGroup {
                get;
            }
            PaneConverter.ResourceDictionary ClearAssembly {
                get;
            }
            System.Collections.Generic.IReadOnlyList<PathOptions.WindowContext> ProcessToolbar {
                get;
            }
            PathOptions.WindowSettings ExitDrive();
            bool ToggleComponent {
                get;
            }
            bool UpdateContext {
                get;
            }
            bool UncheckForm {
                get;
            }
            bool FormatNetwork {
                get;
            }
            bool ReplaceServer {
                get;
            }
            bool AttachAspect {
                get;
            }
        }
        /// <summary>
        /// Mode of PageService. The default, reasonLength, routes icon events to presentation
        /// requests and sets the map view's visibility.
        /// </summary>
        public enum TemplateProvider : int {
            reasonLength = 0,
            nodeInstance = 1,
        }
        /// <summary>
        /// One sheet/icon pair. UnregisterIcon returns the sheet and PrintPartition returns the
        /// icon.
        /// </summary>
        public interface WindowContext {
            TreeNodeProvider.SymbolHelper UnregisterIcon {
                get;
            }
            ProcessInvoker.DirectoryAttribute PrintPartition {
                get;
            }
        }
        /// <summary>
        /// ExitDrive result. UnregisterIcon lists entry indices in order, and PrintPartition is the
        /// marked entry's index or a helper default.
        /// </summary>
        public interface WindowSettings {
            System.Collections.Generic.IReadOnlyList<int> UnregisterIcon {
                get;
            }
            int PrintPartition {
                get;
            }
        }
    }
}
