/*
 * Geometry containers and lookup helpers. ReferenceService gathers keyed tables, vector providers
 * with points, segments and node links, activity markers and resolvers. TextFileContext and
 * CommandTable scan a MemoryStack's entries for a bracketing pair and interpolate linearly between
 * them, and DiskStack shifts values by fixed offsets. SolutionScope and DiskEventArgs build
 * designers that bump a shared counter on one hook and lower it on the other. ProcessAttribute
 * issues four loads or four saves without waiting, counts the replies and fires one callback when
 * the count reaches its target.
 */
using System.Collections;
using System.Collections.Generic;
using MelveRix;
namespace jaldezo {
    public sealed class ReferenceService : DiskOptions {
        /// <summary>
        /// Keyed lookup of tables held apart from the ordered list dl; nothing in this class keeps
        /// the two in step.
        /// </summary>
        public Dictionary<int, OptionsTable> reasonLength = new Dictionary<int, OptionsTable>();
        public List<VectorProvider> dl = new List<VectorProvider>();
        /// <summary>
        /// dm and dn are exposed as base-typed read-only lists through HideResource and
        /// OrderOptions.
        /// </summary>
        public List<ActivityToken> dm = new List<ActivityToken>();
        public List<TreeNodeResolver> dn = new List<TreeNodeResolver>();
        public ReferenceService() {
        }
        public IReadOnlyDictionary<int, OptionsTable> UnregisterIcon => reasonLength;
        public IReadOnlyList<OptionsTable> PrintPartition => dl;
        public IReadOnlyList<Drive> HideResource => dm;
        public IReadOnlyList<WindowProvider> OrderOptions => dn;
    }
    /// <summary>
    /// Owns its segments (dq) and node pairs (dr). Each NodeStack and DiskManager points back
    /// to its owner through reasonLength, so that link must be set when one is added here.
    /// </summary>
    public sealed class VectorProvider : OptionsTable {
        public List<SymbolTable> dp = new List<SymbolTable>();
        public List<NodeStack> dq = new List<NodeStack>();
        public List<DiskManager> dr = new List<DiskManager>();
        public float ds;
        public float dt;
        /// <summary>
        /// Both ints start from fixed lookups, but only nodeInstance has a property; reasonLength
        /// is read only through the field.
        /// </summary>
        public int reasonLength = MenuItemHelper.UnregisterIcon(1688);
        public int nodeInstance = MenuItemHelper.UnregisterIcon(1692);
        public VectorProvider() {
        }
        public int UnregisterIcon => nodeInstance;
        public IReadOnlyList<DeviceConverter> PrintPartition => dp;
        public IReadOnlyList<TreeNodeTable> HideResource => dq;
        public IReadOnlyList<NetworkManager> OrderOptions => dr;
        public float OrderTextFile => ds;
        public float CloseConfig => dt;
    }
    /// <summary>
    /// A pair of points plus one float; the points are exposed in declaration order as
    /// UnregisterIcon and PrintPartition.
    /// </summary>
    public sealed class SymbolTable : DeviceConverter {
        public float du;
        public System.Drawing.PointF reasonLength;
        public System.Drawing.PointF nodeInstance;
        public SymbolTable() {
        }
        public System.Drawing.PointF UnregisterIcon => reasonLength;
        public System.Drawing.PointF PrintPartition => nodeInstance;
        public float HideResource => du;
    }
    public sealed class NodeStack : TreeNodeTable {
        public float dv;
        public System.Drawing.PointF dw;
        public System.Drawing.PointF nodeInstance;
        /// <summary>
        /// Typed as VectorProvider but read back through UnregisterIcon only as the OptionsTable
        /// base view.
        /// </summary>
        public VectorProvider reasonLength;
        public NodeStack() {
        }
        public OptionsTable UnregisterIcon => reasonLength;
        public float PrintPartition => dv;
        public System.Drawing.PointF HideResource => dw;
        public System.Drawing.PointF OrderOptions => nodeInstance;
    }
    public sealed class DiskManager : NetworkManager {
        /// <summary>
        /// Two NodeStack references, read back as PrintPartition and HideResource; nothing here
        /// requires them to differ or to share an owner.
        /// </summary>
        public NodeStack dz;
        public NodeStack nodeInstance;
        public VectorProvider reasonLength;
        public DiskManager() {
        }
        public OptionsTable UnregisterIcon => reasonLength;
        public TreeNodeTable PrintPartition => dz;
        public TreeNodeTable HideResource => nodeInstance;
    }
    /// <summary>
    /// The point, two floats, a label and a flag are each exposed through one read-only property in
    /// that order.
    /// </summary>
    public sealed class ActivityToken : Drive {
        public System.Drawing.PointF reasonLength;
        public float ea;
        public string eb;
        public float nodeInstance;
        public bool ec;
        public ActivityToken() {
        }
        public System.Drawing.PointF UnregisterIcon => reasonLength;
        public float PrintPartition => ea;
        public string HideResource => eb;
        public float OrderOptions => nodeInstance;
        public bool OrderTextFile => ec;
    }
    public sealed class TreeNodeResolver : WindowProvider {
        public float ef;
        public float nodeInstance;
        public System.Drawing.PointF ed;
        public int ee;
        /// <summary>
        /// Points at one NodeStack; ef is exposed as OrderOptions and nodeInstance as
        /// OrderTextFile, the reverse of their declaration order.
        /// </summary>
        public NodeStack reasonLength;
        public TreeNodeResolver() {
        }
        public TreeNodeTable UnregisterIcon => reasonLength;
        public System.Drawing.PointF PrintPartition => ed;
        public int HideResource => ee;
        public float OrderOptions => ef;
        public float OrderTextFile => nodeInstance;
    }
    public sealed class OutlineInfo : Partition {
        /// <summary>
        /// Starts from a fixed lookup; eg and nodeInstance surface as PrintPartition and
        /// HideResource.
        /// </summary>
        public int reasonLength = MenuItemHelper.UnregisterIcon(1696);
        public float eg;
        public float nodeInstance;
        public OutlineInfo() {
        }
        public int UnregisterIcon => reasonLength;
        public float PrintPartition => eg;
        public float HideResource => nodeInstance;
    }
    /// <summary>
    /// Given a service and a layout coordinate, finds two entries on that service whose layout
    /// positions bracket the coordinate. It interpolates the entries' own positions between them
    /// and keeps the outcome in Found and Value until the next call.
    /// </summary>
    public sealed class TextFileContext {
        /// <summary>
        /// Slack added on both ends of the bracket test, set once by the static constructor.
        /// </summary>
        private static readonly float tolerance;
        public bool Found { get; private set; }
        public float Value { get; private set; }
        /// <summary>
        /// Each return value comes from a lookup chosen by path: bad input, a match, or a full scan
        /// without one.
        /// </summary>
        public bool UnregisterIcon(ControlService service, float layoutValue, MemoryStack stack) {
            // Overwritten first so a failed search never leaves the previous call's result
            // visible.
            Found = MenuItemHelper.UnregisterIcon(1700) != 0;
            Value = MenuItemHelper.arh(1704);
            // A null service, a null stack, or a stack with fewer entries than the looked-up
            // minimum skips the scan.
            if (service != null && stack != null && stack.HideResource.Count >= MenuItemHelper.UnregisterIcon(1708)) {
                // The loop stops when index equals Count minus a looked-up amount; the test is !=
                // rather than <, so start and step must land exactly on that bound.
                for (int index = MenuItemHelper.UnregisterIcon(1716); index != stack.HideResource.Count - MenuItemHelper.UnregisterIcon(1736); index += MenuItemHelper.UnregisterIcon(1732)) {
                    ToolboxService current = stack.HideResource[index];
                    // The partner entry sits a fixed offset after current, and the two are tested
                    // as one bracket.
                    ToolboxService next = stack.HideResource[index + MenuItemHelper.UnregisterIcon(1720)];
                    // Both entries' layouts must point at the requested service, or the pair is
                    // skipped.
                    if (current.PrintPartition.PrintPartition == service && next.PrintPartition.PrintPartition == service) {
                        DriveLayout lower;
                        DriveLayout upper;
                        float lowerValue;
                        float upperValue;
                        // Orders the pair by layout position so the range test works whichever way
                        // the stack stores them; equal positions take the else branch.
                        if (current.PrintPartition.HideResource < next.PrintPartition.HideResource) {
                            lower = current.PrintPartition;
                            upper = next.PrintPartition;
                            lowerValue = current.HideResource;
                            upperValue = next.HideResource;
                        } else {
                            lower = next.PrintPartition;
                            upper = current.PrintPartition;
                            lowerValue = next.HideResource;
                            upperValue = current.HideResource;
                        }
                        // Open interval widened by tolerance on each side, so a coordinate
                        // slightly outside the pair still matches and the interpolation
                        // extrapolates a little.
                        if (layoutValue > lower.HideResource - TextFileContext.tolerance && layoutValue < upper.HideResource + TextFileContext.tolerance) {
                            Found = MenuItemHelper.UnregisterIcon(1724) != 0;
                            // Lower at layout 10 with value 2 and upper at 20 with value 6, with
                            // layoutValue 15, give 2 + 4 * 5 / 10 = 4. Equal layout positions
                            // divide by zero, which in float arithmetic yields infinity or NaN
                            // rather than an exception.
                            Value = lowerValue + (upperValue - lowerValue) * (layoutValue - lower.HideResource) / (upper.HideResource - lower.HideResource);
                            // The first matching pair wins, and later pairs are not examined.
                            return MenuItemHelper.UnregisterIcon(1728) != 0;
                        }
                    }
                }
                return MenuItemHelper.UnregisterIcon(1740) != 0;
            } else {
                return MenuItemHelper.UnregisterIcon(1712) != 0;
            }
        }
        /// <summary>
        /// Runs once before the type is first used, fixing tolerance for every instance.
        /// </summary>
        static TextFileContext() {
            tolerance = MenuItemHelper.arh(1744);
        }
    }
    /// <summary>
    /// Inverse of TextFileContext: given a position along the stack, it finds the entry pair around
    /// that position on one shared service. It reports that service and the layout value
    /// interpolated at the position.
    /// </summary>
    public sealed class CommandTable {
        private static readonly float tolerance;
        public bool Found { get; private set; }
        public ControlService Service { get; private set; }
        public float Value { get; private set; }
        public bool UnregisterIcon(MemoryStack stack, float position) {
            // Outputs are overwritten first; Service starts from AddinContext.reasonLength, so a
            // miss reports that value rather than an earlier match.
            Found = MenuItemHelper.UnregisterIcon(1748) != 0;
            Service = AddinContext.reasonLength;
            Value = MenuItemHelper.arh(1752);
            if (stack != null && stack.HideResource.Count >= MenuItemHelper.UnregisterIcon(1756)) {
                for (int index = MenuItemHelper.UnregisterIcon(1764); index != stack.HideResource.Count - MenuItemHelper.UnregisterIcon(1784); index += MenuItemHelper.UnregisterIcon(1780)) {
                    ToolboxService current = stack.HideResource[index];
                    ToolboxService next = stack.HideResource[index + MenuItemHelper.UnregisterIcon(1768)];
                    // The pair is not reordered here: position must lie between current and next
                    // in stored order, with each end widened by tolerance and the bounds
                    // themselves accepted. A descending pair matches only if its positions differ
                    // by at most twice the tolerance.
                    if (current.PrintPartition.PrintPartition == next.PrintPartition.PrintPartition && !(position < current.HideResource - CommandTable.tolerance) && !(position > next.HideResource + CommandTable.tolerance)) {
                        DriveLayout first = current.PrintPartition;
                        DriveLayout second = next.PrintPartition;
                        Found = MenuItemHelper.UnregisterIcon(1772) != 0;
                        // Taken from current; the condition already required next to share it.
                        Service = current.PrintPartition.PrintPartition;
                        // Entries at positions 0 and 4 whose layouts hold 100 and 120, with
                        // position 1, give 100 + 20 * 1 / 4 = 105.
                        Value = first.HideResource + (second.HideResource - first.HideResource) * (position - current.HideResource) / (next.HideResource - current.HideResource);
                        return MenuItemHelper.UnregisterIcon(1776) != 0;
                    }
                }
                return MenuItemHelper.UnregisterIcon(1788) != 0;
            } else {
                return MenuItemHelper.UnregisterIcon(1760) != 0;
            }
        }
        static CommandTable() {
            tolerance = MenuItemHelper.arh(1792);
        }
    }
    /// <summary>
    /// Offset helpers. UnregisterIcon and HideResource subtract looked-up amounts, while
    /// PrintPartition and OrderOptions add them. A subtract followed by an add returns the input,
    /// up to float rounding, only when the two amounts are equal.
    /// </summary>
    public sealed class DiskStack {
        public static float UnregisterIcon(float reasonLength) {
            return reasonLength - MenuItemHelper.arh(1796);
        }
        public static float PrintPartition(float reasonLength) {
            return reasonLength + MenuItemHelper.arh(1800);
        }
        public static float HideResource(float reasonLength) {
            return reasonLength - MenuItemHelper.arh(1804);
        }
        public static float OrderOptions(float reasonLength) {
            return reasonLength + MenuItemHelper.arh(1808);
        }
    }
    public sealed class SolutionScope : XmlFileEventArgs<TreeNodeToken, DiskOptions, ReferenceService> {
        public SolutionScope(ActivityManager activityManager) : base(activityManager) {
        }
        /// <summary>
        /// Resolves an OptionsDesigner for the incoming token through the generic lookup on
        /// base.OrderOptions. It wraps that designer's reasonLength in a ConnectionAttribute bound
        /// to this scope.
        /// </summary>
        protected override DialogDesigner<TreeNodeToken, DiskOptions, ReferenceService> UnregisterIcon(TreeNodeToken reasonLength) {
            OptionsDesigner designer = base.OrderOptions.HideResource<TreeNodeToken, OptionsDesigner>().UnregisterIcon(reasonLength);
            return new ConnectionAttribute(reasonLength, this, designer.reasonLength);
        }
    }
    public sealed class ConnectionAttribute : DialogDesigner<TreeNodeToken, DiskOptions, ReferenceService> {
        public ConnectionAttribute(TreeNodeToken reasonLength, SolutionScope nodeInstance, ReferenceService addressToken) : base(reasonLength, nodeInstance, addressToken) {
        }
        /// <summary>
        /// Raises the shared CloseConfig counter by a looked-up amount. PrintPartition lowers it by
        /// another, so the counter returns to its start only if the hooks run equally often and the
        /// amounts match.
        /// </summary>
        protected override void UnregisterIcon() {
            base.CloseConfig += MenuItemHelper.UnregisterIcon(1812);
        }
        protected override void PrintPartition() {
            base.CloseConfig -= MenuItemHelper.UnregisterIcon(1816);
        }
    }
    public sealed class DiskEventArgs : XmlFileEventArgs<int, SolutionLoader, ControlType> {
        public DiskEventArgs(ActivityManager activityManager) : base(activityManager) {
        }
        protected override DialogDesigner<int, SolutionLoader, ControlType> UnregisterIcon(int reasonLength) {
            // The incoming key is ignored: the designer lookup and the new ConfigSettings both use
            // fixed ints, so every request targets the same key.
            ProjectContext context = base.OrderOptions.HideResource<int, ProjectContext>().UnregisterIcon(MenuItemHelper.UnregisterIcon(1820));
            return new ConfigSettings(MenuItemHelper.UnregisterIcon(1824), this, context.reasonLength);
        }
    }
    public sealed class ConfigSettings : DialogDesigner<int, SolutionLoader, ControlType> {
        public ConfigSettings(int reasonLength, DiskEventArgs nodeInstance, ControlType addressToken) : base(reasonLength, nodeInstance, addressToken) {
        }
        /// <summary>
        /// Same counter pattern as ConnectionAttribute, with its own looked-up amounts for raising
        /// and lowering.
        /// </summary>
        protected override void UnregisterIcon() {
            base.CloseConfig += MenuItemHelper.UnregisterIcon(1828);
        }
        protected override void PrintPartition() {
            base.CloseConfig -= MenuItemHelper.UnregisterIcon(1832);
        }
    }
    /// <summary>
    /// Loads and saves favorites, notes and two location sets through the base's request channel.
    /// It joins the four replies of a round before calling back once.
    /// </summary>
    internal class ProcessAttribute : WindowConverter.DialogSite, EmulatorManager {
        /// <summary>
        /// Load-complete callback that receives all four loaded values together.
        /// </summary>
        public delegate void PathAttribute(IReadOnlyList<int> favs, DomainStream currentLocations, DomainStream customSourceLocations, IDictionary<int, string> notes);
        public delegate void ProjectType();
        private PathAttribute loadedCallback;
        private ProjectType savedCallback;
        private IReadOnlyList<int> favorites;
        private IDictionary<int, string> notes;
        private DomainStream currentLocations;
        private DomainStream customLocations;
        /// <summary>
        /// pendingLoads and pendingSaves count replies in the current round and are reset when they
        /// reach the looked-up target.
        /// </summary>
        private int pendingLoads = MenuItemHelper.UnregisterIcon(1928);
        private int pendingSaves = MenuItemHelper.UnregisterIcon(1932);
        /// <summary>
        /// Handles returned when each request is issued, kept so PrintPartition can be called on
        /// them at round end or teardown.
        /// </summary>
        private DockingPaneTable<DomainStream> currentLocationsLoad;
        private DockingPaneTable<DomainStream> customLocationsLoad;
        private DockingPaneTable<IReadOnlyList<int>> favoritesLoad;
        private DockingPaneTable<IDictionary<int, string>> notesLoad;
        private DockingPaneTable<DomainStream> currentLocationsSave;
        private DockingPaneTable<DomainStream> customLocationsSave;
        private DockingPaneTable<IReadOnlyList<int>> favoritesSave;
        private DockingPaneTable<IDictionary<int, string>> notesSave;
        /// <summary>
        /// saving and loading gate arm and the four-argument ClosePlugin so a new round cannot
        /// start over an open one.
        /// </summary>
        private bool saving = MenuItemHelper.UnregisterIcon(1936) != 0;
        private bool loading = MenuItemHelper.UnregisterIcon(1940) != 0;
        public ProcessAttribute(int reasonLength, ContextInvoker nodeInstance) : base(reasonLength, nodeInstance) {
        }
        /// <summary>
        /// Must be called before a round completes: CloneWindow and BatchBuildProject invoke these
        /// delegates directly, and invoking a null delegate throws NullReferenceException.
        /// </summary>
        public void ClosePlugin(PathAttribute onLoaded, ProjectType onSaved) {
            this.loadedCallback = onLoaded;
            savedCallback = onSaved;
        }
        /// <summary>
        /// Issues the favorites load; the reply reaches the DomainLayout reply overload, which
        /// stores the list and counts one completion.
        /// </summary>
        private void ClosePlugin() {
            DatabaseHelper request = new DatabaseHelper();
            request.HideResource = MenuItemHelper.UnregisterIcon(1836) != 0;
            favoritesLoad = base.ClosePlugin.HideResource<DomainLayout, IReadOnlyList<int>>().UnregisterIcon(request, new TextFileList<DomainLayout, IReadOnlyList<int>>(ClosePlugin));
        }
        private void ClosePlugin(DomainLayout reasonLength, DockingPaneTable<IReadOnlyList<int>> favoritesResult) {
            favorites = favoritesResult.UnregisterIcon;
            CloneWindow();
        }
        /// <summary>
        /// Notes load; the reply reaches the ContextProvider overload, which stores the dictionary.
        /// </summary>
        private void EditDirectory() {
            FunctionContext request = new FunctionContext();
            request.HideResource = MenuItemHelper.UnregisterIcon(1840) != 0;
            notesLoad = base.ClosePlugin.HideResource<ContextProvider, IDictionary<int, string>>().UnregisterIcon(request, new TextFileList<ContextProvider, IDictionary<int, string>>(ClosePlugin));
        }
        private void ClosePlugin(ContextProvider reasonLength, DockingPaneTable<IDictionary<int, string>> notesResult) {
            notes = notesResult.UnregisterIcon;
            CloneWindow();
        }
        /// <summary>
        /// Sets the request flag through PrintPartition, then saves favorites with a reply handler
        /// that only counts the completion.
        /// </summary>
        private void ClosePlugin(DomainLayout favoritesToSave) {
            favoritesToSave.PrintPartition = MenuItemHelper.UnregisterIcon(1844) != 0;
            favoritesSave = base.ClosePlugin.HideResource<DomainLayout, IReadOnlyList<int>>().UnregisterIcon(favoritesToSave, new TextFileList<DomainLayout, IReadOnlyList<int>>(EditDirectory));
        }
        /// <summary>
        /// Save replies ignore their payload; only the completion count matters.
        /// </summary>
        private void EditDirectory(DomainLayout reasonLength, DockingPaneTable<IReadOnlyList<int>> nodeInstance) {
            BatchBuildProject();
        }
        /// <summary>
        /// Notes save: sets the request flag and routes the reply to the ContextProvider save
        /// handler.
        /// </summary>
        private void InsertSolution(ContextProvider notesToSave) {
            notesToSave.PrintPartition = MenuItemHelper.UnregisterIcon(1848) != 0;
            notesSave = base.ClosePlugin.HideResource<ContextProvider, IDictionary<int, string>>().UnregisterIcon(notesToSave, new TextFileList<ContextProvider, IDictionary<int, string>>(EditDirectory));
        }
        private void EditDirectory(ContextProvider reasonLength, DockingPaneTable<IDictionary<int, string>> nodeInstance) {
            BatchBuildProject();
        }
        /// <summary>
        /// Custom-locations load; its ControlProvider reply overload stores customLocations.
        /// </summary>
        private void EnableRegistry() {
            DirectoryEventArgs request = new DirectoryEventArgs();
            request.PrintPartition = MenuItemHelper.UnregisterIcon(1852) != 0;
            customLocationsLoad = base.ClosePlugin.HideResource<ControlProvider, DomainStream>().UnregisterIcon(request, new TextFileList<ControlProvider, DomainStream>(ClosePlugin));
        }
        private void ClosePlugin(ControlProvider reasonLength, DockingPaneTable<DomainStream> customLocationsResult) {
            this.customLocations = customLocationsResult.UnregisterIcon;
            CloneWindow();
        }
        /// <summary>
        /// Saves custom locations without setting a request flag, as does the current-locations
        /// save, unlike the favorites and notes saves.
        /// </summary>
        private void ClosePlugin(ControlProvider customLocationsToSave) {
            customLocationsSave = base.ClosePlugin.HideResource<ControlProvider, DomainStream>().UnregisterIcon(customLocationsToSave, new TextFileList<ControlProvider, DomainStream>(EditDirectory));
        }
        private void EditDirectory(ControlProvider reasonLength, DockingPaneTable<DomainStream> nodeInstance) {
            BatchBuildProject();
        }
        /// <summary>
        /// Current-locations load; its key and payload are both DomainStream, which selects the
        /// matching reply overload.
        /// </summary>
        private void ReduceAspect() {
            PluginSet request = new PluginSet();
            request.PrintPartition = MenuItemHelper.UnregisterIcon(1856) != 0;
            currentLocationsLoad = base.ClosePlugin.HideResource<DomainStream, DomainStream>().UnregisterIcon(request, new TextFileList<DomainStream, DomainStream>(ClosePlugin));
        }
        private void ClosePlugin(DomainStream reasonLength, DockingPaneTable<DomainStream> currentLocationsResult) {
            currentLocations = currentLocationsResult.UnregisterIcon;
            CloneWindow();
        }
        private void ClosePlugin(DomainStream currentLocationsToSave) {
            currentLocationsSave = base.ClosePlugin.HideResource<DomainStream, DomainStream>().UnregisterIcon(currentLocationsToSave, new TextFileList<DomainStream, DomainStream>(EditDirectory));
        }
        private void EditDirectory(DomainStream reasonLength, DockingPaneTable<DomainStream> nodeInstance) {
            BatchBuildProject();
        }
        /// <summary>
        /// Join point for loads. Each reply adds a looked-up step, and when the count equals the
        /// target this clears loading, resets the counter, passes all four values to
        /// loadedCallback, then calls PrintPartition on every load handle. The callback therefore
        /// sees the values before the handles are touched.
        /// </summary>
        private void CloneWindow() {
            pendingLoads += MenuItemHelper.UnregisterIcon(1860);
            if (pendingLoads == MenuItemHelper.UnregisterIcon(1864)) {
                loading = MenuItemHelper.UnregisterIcon(1868) != 0;
                pendingLoads = MenuItemHelper.UnregisterIcon(1872);
                this.loadedCallback(favorites, currentLocations, this.customLocations, notes);
                // The four handles are used without null checks, so all four loads must have been
                // issued before the count reaches its target.
                favoritesLoad.PrintPartition();
                notesLoad.PrintPartition();
                currentLocationsLoad.PrintPartition();
                customLocationsLoad.PrintPartition();
            }
        }
        /// <summary>
        /// Join point for saves, mirroring CloneWindow with savedCallback and the four save
        /// handles.
        /// </summary>
        private void BatchBuildProject() {
            pendingSaves += MenuItemHelper.UnregisterIcon(1876);
            if (pendingSaves == MenuItemHelper.UnregisterIcon(1880)) {
                saving = MenuItemHelper.UnregisterIcon(1884) != 0;
                pendingSaves = MenuItemHelper.UnregisterIcon(1888);
                savedCallback();
                favoritesSave.PrintPartition();
                notesSave.PrintPartition();
                currentLocationsSave.PrintPartition();
                customLocationsSave.PrintPartition();
            }
        }
        /// <summary>
        /// Starts a load round unless a save or load is already open; each refusal returns its own
        /// looked-up flag.
        /// </summary>
        public bool arm() {
            if (saving) {
                return MenuItemHelper.UnregisterIcon(1892) != 0;
            }
            if (loading) {
                return MenuItemHelper.UnregisterIcon(1896) != 0;
            }
            // Set before any request goes out, so a call made while replies are pending is
            // refused.
            loading = MenuItemHelper.UnregisterIcon(1900) != 0;
            // Issues the favorites, notes, current-locations and custom-locations loads in that
            // order without waiting on any.
            ClosePlugin();
            EditDirectory();
            ReduceAspect();
            EnableRegistry();
            return MenuItemHelper.UnregisterIcon(1904) != 0;
        }
        /// <summary>
        /// Starts a save round with four caller-built requests; refused while saving, but not
        /// checked against an open load.
        /// </summary>
        public bool ClosePlugin(DomainLayout favoritesRequest, DomainStream currentLocationsRequest, ControlProvider customLocationsRequest, ContextProvider notesRequest) {
            if (saving) {
                return MenuItemHelper.UnregisterIcon(1908) != 0;
            }
            // Set before the requests go out, so overlapping calls are refused until
            // BatchBuildProject assigns it again.
            saving = MenuItemHelper.UnregisterIcon(1912) != 0;
            ClosePlugin(favoritesRequest);
            InsertSolution(notesRequest);
            ClosePlugin(currentLocationsRequest);
            ClosePlugin(customLocationsRequest);
            return MenuItemHelper.UnregisterIcon(1916) != 0;
        }
        /// <summary>
        /// Teardown: drops both callbacks and resets both flags. For every handle still held, it
        /// calls PrintPartition, then replaces the handle with the static reasonLength of DiskType,
        /// OptionsScope or BuilderType.
        /// </summary>
        protected override void UnregisterIcon() {
            loadedCallback = null;
            savedCallback = null;
            loading = MenuItemHelper.UnregisterIcon(1920) != 0;
            saving = MenuItemHelper.UnregisterIcon(1924) != 0;
            if (favoritesLoad != null) {
                favoritesLoad.PrintPartition();
                favoritesLoad = DiskType.reasonLength;
            }
            if (notesLoad != null) {
                notesLoad.PrintPartition();
                notesLoad = OptionsScope.reasonLength;
            }
            if (currentLocationsLoad != null) {
                currentLocationsLoad.PrintPartition();
                currentLocationsLoad = BuilderType.reasonLength;
            }
            if (customLocationsLoad != null) {
                customLocationsLoad.PrintPartition();
                customLocationsLoad = BuilderType.reasonLength;
            }
            if (favoritesSave != null) {
                favoritesSave.PrintPartition();
                favoritesSave = DiskType.reasonLength;
            }
            if (notesSave != null) {
                notesSave.PrintPartition();
                notesSave = OptionsScope.reasonLength;
            }
            if (currentLocationsSave != null) {
                currentLocationsSave.PrintPartition();
                currentLocationsSave = BuilderType.reasonLength;
            }
            if (customLocationsSave != null) {
                customLocationsSave.PrintPartition();
                customLocationsSave = BuilderType.reasonLength;
            }
        }
        /// <summary>
        /// No action on these two base hooks.
        /// </summary>
        protected override void PrintPartition() {
        }
        protected override void HideResource() {
        }
    }
}
