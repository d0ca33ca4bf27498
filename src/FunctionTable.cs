/*
 * Declares the shared types of the jaldezo namespace: integer-backed enums, two delegate types,
 * interfaces that are mostly read-only properties (plus a few method-only contracts), and holder
 * classes that each carry one internal static field named reasonLength. No member here has a body,
 * so all behavior comes from the types that implement these interfaces and from whatever code
 * assigns the static fields. Several interfaces reference one another, for example OptionsTable,
 * NetworkManager and TreeNodeTable, so object graphs built from them can contain cycles. The
 * static fields have no initializer, so each holds its type's default value until assigned, and
 * every caller in the assembly sees that one shared value.
 */
using System.Collections.Generic;

namespace jaldezo
{
    /// <summary>
    /// The values are neither contiguous nor in numeric order: addressToken is 242, while timerMap,
    /// pathSet and propStoreCache are 238 to 240. Enum.GetValues sorts by value and so yields 0, 1,
    /// 238, 239, 240, 242. A cast such as (FunctionTable)241 produces an unnamed value that
    /// Enum.IsDefined rejects.
    /// </summary>
    public enum FunctionTable
    {
        reasonLength = 0,
        nodeInstance = 1,
        addressToken = 242,
        timerMap = 238,
        pathSet = 239,
        /// <summary>
        /// propStoreCache is 240 here but 5 in OutlineOptions, PluginFactory and XmlFileConverter.
        /// Converting between these enums by name therefore differs from converting by numeric
        /// cast. Casting 240 into PluginFactory gives an unnamed value, because that enum ends at
        /// 26.
        /// </summary>
        propStoreCache = 240,
    }

    /// <summary>
    /// Pairs one MelveRix.SolbenorFamilyId with a read-only int list. The interface states no link
    /// between the two, and the list type allows any length, including zero.
    /// </summary>
    public interface FunctionToken
    {
        MelveRix.SolbenorFamilyId UnregisterIcon { get; }
        IReadOnlyList<int> PrintPartition { get; }
    }

    /// <summary>
    /// Has the same single Bitmap property as MenuItemProvider, but the two are separate types. An
    /// object implementing only one of them cannot be passed where the other is expected.
    /// </summary>
    public interface GroupSettings
    {
        Android.Graphics.Bitmap UnregisterIcon { get; }
    }

    internal sealed class IconService
    {
        /// <summary>
        /// This is the only member and it is static, so the value is reached through the class name
        /// and shared across the assembly rather than held per instance.
        /// </summary>
        internal static MethodFactory reasonLength;
    }

    internal sealed class IconTree
    {
        /// <summary>
        /// Thread is a reference type, so this field is null until assigned. Calling Start or Join
        /// on it before then throws NullReferenceException.
        /// </summary>
        internal static System.Threading.Thread reasonLength;
    }

    internal sealed class ImageInvoker
    {
        /// <summary>
        /// DockingPaneTable&lt;T&gt; is the payload of many holder classes here, each with a
        /// different element type. Each closed generic type is distinct, so these fields never
        /// share a value.
        /// </summary>
        internal static DockingPaneTable<ComponentInfo> reasonLength;
    }

    /// <summary>
    /// StoreFactory.CopyNetwork exposes a list of these, so one StoreFactory can reference any
    /// number of ImageToken instances.
    /// </summary>
    public interface ImageToken
    {
        IReadOnlyList<System.Drawing.PointF> UnregisterIcon { get; }
        bool PrintPartition { get; }
        bool HideResource { get; }
    }

    internal sealed class LineHelper
    {
        /// <summary>
        /// The element type is itself a list of EmulatorAttribute, the same list type that
        /// MethodInvoker.UnregisterIcon returns.
        /// </summary>
        internal static DockingPaneTable<IReadOnlyList<EmulatorAttribute>> reasonLength;
    }

    internal sealed class LineStack
    {
        /// <summary>
        /// IReadOnlyList has no Add or Remove, so changing what this field exposes means assigning
        /// a different list to it.
        /// </summary>
        internal static IReadOnlyList<StoreFactory> reasonLength;
    }

    /// <summary>
    /// Uses the same member names and values 0 to 2 as ToolboxContext, but it is a separate type.
    /// Moving a value between the two needs an explicit cast.
    /// </summary>
    public enum LineToken
    {
        reasonLength = 0,
        nodeInstance = 1,
        addressToken = 2,
    }

    /// <summary>
    /// Links a MemoryStack to ProjectConverter items. MemoryStack lists ToolboxService objects
    /// whose UnregisterIcon is again a MemoryStack, so these references can loop.
    /// </summary>
    public interface MemoryList
    {
        MemoryStack UnregisterIcon { get; }
        MelveRix.ProjectionKind PrintPartition { get; }
        IReadOnlyList<ProjectConverter> HideResource { get; }
    }

    public interface MemoryOptions
    {
        int UnregisterIcon { get; }
        MelveRix.Symmetry PrintPartition { get; }
    }

    public interface MemoryStack
    {
        int UnregisterIcon { get; }
        string PrintPartition { get; }
        IReadOnlyList<ToolboxService> HideResource { get; }
    }

    internal sealed class MenuAttribute
    {
        internal static TreeNodeSerializer<MenuItemProvider> reasonLength;
    }

    internal sealed class MenuItemContext
    {
        /// <summary>
        /// Two-level map keyed by a pair of System.Type values. Reaching an AssemblyResolver takes
        /// the outer key and then the inner key, and both lookups must succeed. Dictionary is a
        /// reference type, so this field is null until assigned, and each inner dictionary must be
        /// created before its first entry is added.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.Dictionary<System.Type, AssemblyResolver>> reasonLength;
    }

    /// <summary>
    /// Holds four floats, one string and one bool, with no rule tying them together. FormatBitmap
    /// in NetworkContext exposes a list of these.
    /// </summary>
    public interface MenuItemOptions
    {
        float UnregisterIcon { get; }
        float PrintPartition { get; }
        float HideResource { get; }
        string OrderOptions { get; }
        float OrderTextFile { get; }
        bool CloseConfig { get; }
    }

    public interface MenuItemProvider
    {
        Android.Graphics.Bitmap UnregisterIcon { get; }
    }

    /// <summary>
    /// HideResource has no setter, but it returns an IDictionary of mutable List&lt;string&gt;.
    /// Callers can therefore add keys or edit lists in place, which the two read-only lists beside
    /// it do not allow.
    /// </summary>
    public interface MenuItemSet
    {
        IReadOnlyList<string> UnregisterIcon { get; }
        IReadOnlyList<IReadOnlyList<string>> PrintPartition { get; }
        System.Collections.Generic.IDictionary<string, System.Collections.Generic.List<string>> HideResource { get; }
    }

    /// <summary>
    /// Holds two StoreFactory and SelectionHelper pairs plus two ints. Both types expose
    /// AspectList, ToolboxContext, DomainEventArgs and SolbenorFamilyId members, but nothing here
    /// requires the members of a pair to agree.
    /// </summary>
    public interface MenuManager
    {
        StoreFactory UnregisterIcon { get; }
        SelectionHelper PrintPartition { get; }
        StoreFactory HideResource { get; }
        SelectionHelper OrderOptions { get; }
        int OrderTextFile { get; }
        int CloseConfig { get; }
    }

    /// <summary>
    /// One of the few interfaces with setters: implementations must accept writes to PrintPartition
    /// and OrderOptions. HideResource here is a method, not a property as it is in most other
    /// interfaces.
    /// </summary>
    public interface MethodInvoker
    {
        IReadOnlyList<EmulatorAttribute> UnregisterIcon { get; }
        string PrintPartition { get; set; }
        bool HideResource();
        bool OrderOptions { get; set; }
    }

    public interface MethodSerializer
    {
        int UnregisterIcon { get; }
        MelveRix.SymmetryRefEnum PrintPartition { get; }
        IReadOnlyList<DomainType> HideResource { get; }
    }

    internal sealed class MethodSite
    {
        internal static Android.App.Activity reasonLength;
    }

    /// <summary>
    /// Every member returns void, so implementations pass nothing back to callers through this
    /// contract. OrderTextFile takes two bools by position, and named arguments keep callers from
    /// swapping them.
    /// </summary>
    public interface MethodStream
    {
        void UnregisterIcon(string reasonLength);
        void PrintPartition(bool reasonLength);
        void HideResource(bool reasonLength);
        void OrderOptions(bool reasonLength);
        void OrderTextFile(bool reasonLength, bool nodeInstance);
        /// <summary>
        /// GravityFlags is a flags enum, so nodeInstance may combine values with bitwise OR, for
        /// example GravityFlags.Top | GravityFlags.Left.
        /// </summary>
        void CloseConfig(ActionTree.ProcessHelper reasonLength, Android.Views.GravityFlags nodeInstance, int addressToken, int timerMap);
        void Connect();
        void UpdateBookmark(ActionTree.ProcessHelper reasonLength);
    }

    /// <summary>
    /// OrderOptions takes column before row, and OrderTextFile takes columnIndex, rowIndex and then
    /// index. Callers must keep this column-first order, because swapped ints still compile.
    /// </summary>
    public interface NetworkContext
    {
        int UnregisterIcon { get; }
        int PrintPartition { get; }
        int HideResource { get; }
        int OrderOptions(int column, int row);
        StoreFactory OrderTextFile(int columnIndex, int rowIndex, int index);
        IReadOnlyList<TemplateManager> CloseConfig { get; }
        int Connect { get; }
        int UpdateBookmark { get; }
        IReadOnlyList<DeviceCollection> AddOutline { get; }
        IReadOnlyList<SelectionHelper> UncheckTextFile { get; }
        IReadOnlyList<MenuItemOptions> FormatBitmap { get; }
        IReadOnlyList<MelveRix.SolbenorFamilyId> TestDevice { get; }
        IReadOnlyList<MenuManager> ToggleTreeNode { get; }
    }

    internal sealed class NetworkLayout
    {
        internal static Android.Graphics.Drawables.Drawable reasonLength;
    }

    /// <summary>
    /// Holds an OptionsTable and two TreeNodeTable objects. OptionsTable lists TreeNodeTable and
    /// NetworkManager items, and TreeNodeTable points back to an OptionsTable. A recursive walk
    /// over these needs a visited set to be sure it terminates.
    /// </summary>
    public interface NetworkManager
    {
        OptionsTable UnregisterIcon { get; }
        TreeNodeTable PrintPartition { get; }
        TreeNodeTable HideResource { get; }
    }

    internal sealed class NodeHelper
    {
        internal static DockingPaneTable<DiskOptions> reasonLength;
    }

    public interface NodeLayout
    {
        ControlService UnregisterIcon { get; }
        float PrintPartition { get; }
    }

    /// <summary>
    /// Exposes six int getters. The interface sets no range or relation among them, so an
    /// implementation may return any int, including negatives.
    /// </summary>
    public interface NodeSettings
    {
        int UnregisterIcon { get; }
        int PrintPartition { get; }
        int HideResource { get; }
        int OrderOptions { get; }
        int OrderTextFile { get; }
        int CloseConfig { get; }
    }

    internal sealed class NodeStream
    {
        internal static System.Collections.Generic.List<ToolboxSite> reasonLength;
    }

    internal sealed class OptionsScope
    {
        /// <summary>
        /// The payload is an IDictionary&lt;int, string&gt;, the same shape as
        /// PathStack.ListDeployment. Its contents stay mutable through that interface.
        /// </summary>
        internal static DockingPaneTable<System.Collections.Generic.IDictionary<int, string>> reasonLength;
    }

    public interface OptionsTable
    {
        int UnregisterIcon { get; }
        IReadOnlyList<DeviceConverter> PrintPartition { get; }
        IReadOnlyList<TreeNodeTable> HideResource { get; }
        IReadOnlyList<NetworkManager> OrderOptions { get; }
        float OrderTextFile { get; }
        float CloseConfig { get; }
    }

    /// <summary>
    /// Contiguous from 0 to 9, so default(OutlineOptions) is reasonLength and a cast of 10 or more
    /// yields an unnamed value.
    /// </summary>
    public enum OutlineOptions
    {
        reasonLength = 0,
        nodeInstance = 1,
        addressToken = 2,
        timerMap = 3,
        pathSet = 4,
        propStoreCache = 5,
        managerCollection = 6,
        syncObjectLength = 7,
        rootPropStore = 8,
        idPosition = 9,
    }

    /// <summary>
    /// Refers back to RegistrySite, whose HideResource lists PackageDictionary items. Like the
    /// NetworkManager group, this pair can form a cycle.
    /// </summary>
    public interface PackageDictionary
    {
        RegistrySite UnregisterIcon { get; }
        DriveLayout PrintPartition { get; }
        ControlService HideResource { get; }
        float OrderOptions { get; }
        string OrderTextFile { get; }
    }

    public interface PackageInvoker
    {
        string UnregisterIcon { get; }
        int PrintPartition { get; }
        int HideResource { get; }
        int OrderOptions { get; }
        DriveManager OrderTextFile { get; }
        ToolboxSerializer CloseConfig { get; }
    }

    internal sealed class PackageOptions
    {
        internal static ActivityManager reasonLength;
    }

    internal sealed class PageTable
    {
        internal static DockingPaneTable<BitmapResolver> reasonLength;
    }

    /// <summary>
    /// A parameterless void delegate, stored by ToolbarStream. Invoking a null instance throws
    /// NullReferenceException, and a combined delegate runs each target in the order it was added.
    /// </summary>
    public delegate void PaneFactory();

    internal sealed class PaneLayout
    {
        internal static ConnectionFactory reasonLength;
    }

    internal sealed class PaneManager
    {
        internal static ServerTree reasonLength;
    }

    public interface Partition
    {
        int UnregisterIcon { get; }
        float PrintPartition { get; }
        float HideResource { get; }
    }

    internal sealed class PartitionConverter
    {
        internal static NodeQueue reasonLength;
    }

    /// <summary>
    /// Here reasonLength and nodeInstance are generic type parameters, not the fields of the holder
    /// classes. p0 has the first type, and the result is a TreeNodeSerializer over the second,
    /// whose HideResource then yields a nodeInstance value.
    /// </summary>
    public interface PartitionSettings<reasonLength, nodeInstance>
    {
        TreeNodeSerializer<nodeInstance> PrintPartition(reasonLength p0);
    }

    internal sealed class PathDesigner
    {
        internal static IReadOnlyList<bool> reasonLength;
    }

    public interface PathHelper
    {
        string UnregisterIcon { get; }
        IReadOnlyList<ConnectionSet> PrintPartition { get; }
    }

    public interface PathQueue
    {
        TextFileType UnregisterIcon { get; }
        StubStream PrintPartition { get; }
        StubStream HideResource { get; }
        StubStream OrderOptions { get; }
    }

    internal sealed class PathSerializer
    {
        internal static DockingPaneTable<GroupSettings> reasonLength;
    }

    /// <summary>
    /// ToggleTreeNode and ListDeployment are getter-only, but they return IDictionary, so their
    /// contents can change through them. SaveStub, the only method here, takes an int and a string:
    /// the same key and value types as ListDeployment. The interface does not state that SaveStub
    /// writes there.
    /// </summary>
    public interface PathStack
    {
        int UnregisterIcon { get; }
        MelveRix.SolbenorFamilyId PrintPartition { get; }
        DeviceQueue HideResource { get; }
        string OrderOptions { get; }
        string OrderTextFile { get; }
        ComponentScope CloseConfig { get; }
        IReadOnlyList<int> Connect { get; }
        IReadOnlyList<KeyValuePair<int, bool>> UpdateBookmark { get; }
        IReadOnlyList<int> AddOutline { get; }
        IReadOnlyList<int> UncheckTextFile { get; }
        IReadOnlyList<MelveRix.SolbenorFamilyId> FormatBitmap { get; }
        IReadOnlyList<bool> TestDevice { get; }
        System.Collections.Generic.IDictionary<int, System.Collections.Generic.List<int>> ToggleTreeNode { get; }
        System.Collections.Generic.IDictionary<int, string> ListDeployment { get; }
        void SaveStub(int reasonLength, string nodeInstance);
        bool EditPartition { get; }
    }

    internal sealed class PluginEventArgs
    {
        internal static DockingPaneTable<AspectProvider> reasonLength;
    }

    /// <summary>
    /// Contiguous from 0 to 26, 27 names in all. Casting any int outside that range compiles and
    /// runs without error but gives an unnamed value.
    /// </summary>
    public enum PluginFactory
    {
        reasonLength = 0,
        nodeInstance = 1,
        addressToken = 2,
        timerMap = 3,
        pathSet = 4,
        propStoreCache = 5,
        managerCollection = 6,
        syncObjectLength = 7,
        rootPropStore = 8,
        idPosition = 9,
        managerCount = 10,
        namesSet = 11,
        linePosition = 12,
        logAvailable = 13,
        lastMessage = 14,
        containerID = 15,
        previousNode = 16,
        namesID = 17,
        childUri = 18,
        logInitialized = 19,
        colorEnabled = 20,
        lockPosition = 21,
        rootVersion = 22,
        nextTimer = 23,
        handlerCollection = 24,
        namesAvailable = 25,
        windowCache = 26,
    }

    public interface ProjectConverter
    {
        RegistrySite UnregisterIcon { get; }
        ControlService PrintPartition { get; }
        float HideResource { get; }
        float OrderOptions { get; }
    }

    internal sealed class ProjectLayout
    {
        internal static ConfigConverter reasonLength;
    }

    internal sealed class ReferenceScope
    {
        internal static Android.Graphics.Bitmap reasonLength;
    }

    /// <summary>
    /// Exposes a list of ServerTree, the type that PaneManager holds as a single static value.
    /// </summary>
    public interface ReferenceSerializer
    {
        IReadOnlyList<ServerTree> UnregisterIcon { get; }
    }

    internal sealed class RegistryList
    {
        internal static ReferenceDesigner reasonLength;
    }

    public interface RegistrySite
    {
        int UnregisterIcon { get; }
        ComponentSettings PrintPartition { get; }
        IReadOnlyList<PackageDictionary> HideResource { get; }
        ControlService OrderOptions { get; }
        ControlService OrderTextFile { get; }
        float CloseConfig { get; }
    }

    internal sealed class ResourceAttribute
    {
        internal static Android.Content.Intent reasonLength;
    }

    internal sealed class ResourceService
    {
        internal static System.Type reasonLength;
    }

    internal sealed class ResourceSet
    {
        internal static OutlineDictionary reasonLength;
    }

    public interface ResourceTable
    {
        int UnregisterIcon { get; }
        string PrintPartition { get; }
        string HideResource { get; }
        string OrderOptions { get; }
        bool OrderTextFile { get; }
        IReadOnlyList<int> CloseConfig { get; }
        MelveRix.SolbenorFamilyId Connect { get; }
    }

    public interface SelectionEventArgs<reasonLength, nodeInstance>
    {
        /// <summary>
        /// The callback p1 receives an id of the same type as p0 and a holder of the same
        /// DockingPaneTable type that this method returns. An implementation can therefore hand one
        /// table both to the callback and to its caller.
        /// </summary>
        DockingPaneTable<nodeInstance> UnregisterIcon(reasonLength p0, TextFileList<reasonLength, nodeInstance> p1);
    }

    public interface SelectionHelper
    {
        int UnregisterIcon { get; }
        IReadOnlyList<System.Drawing.PointF> PrintPartition { get; }
        int HideResource { get; }
        DomainEventArgs OrderOptions { get; }
        int OrderTextFile { get; }
        int CloseConfig { get; }
        AspectList Connect { get; }
        ToolboxContext UpdateBookmark { get; }
        int AddOutline { get; }
        bool UncheckTextFile { get; }
        MelveRix.SolbenorFamilyId FormatBitmap { get; }
        bool TestDevice { get; }
        int ToggleTreeNode { get; }
    }

    public interface ServerSite
    {
        void UnregisterIcon(string reasonLength, bool nodeInstance);
        void PrintPartition(string reasonLength, string nodeInstance, string addressToken, long timerMap);
    }

    internal sealed class SolutionInvoker
    {
        /// <summary>
        /// Typed as object, so reading it needs a cast that throws InvalidCastException on a
        /// mismatch, and any value type stored here is boxed.
        /// </summary>
        internal static object reasonLength;
    }

    /// <summary>
    /// Exposes ControlService both as a list and as a string-keyed dictionary. Nothing here
    /// requires the two to hold the same items. AddOutline maps each int key to a read-only int
    /// list.
    /// </summary>
    public interface SolutionLoader
    {
        IReadOnlyList<ControlService> UnregisterIcon { get; }
        IReadOnlyDictionary<string, ControlService> PrintPartition { get; }
        IReadOnlyList<DriveLayout> HideResource { get; }
        IReadOnlyList<AddinFactory> OrderOptions { get; }
        IReadOnlyList<Database> OrderTextFile { get; }
        IReadOnlyList<ComponentSettings> CloseConfig { get; }
        IReadOnlyList<RegistrySite> Connect { get; }
        IReadOnlyList<PackageDictionary> UpdateBookmark { get; }
        IReadOnlyDictionary<int, IReadOnlyList<int>> AddOutline { get; }
        IReadOnlyList<MemoryStack> UncheckTextFile { get; }
    }

    /// <summary>
    /// The largest of the getter-only interfaces. LineStack holds a list of these,
    /// NetworkContext.OrderTextFile returns one, and MenuManager pairs two of them with
    /// SelectionHelper.
    /// </summary>
    public interface StoreFactory
    {
        int UnregisterIcon { get; }
        int PrintPartition { get; }
        float HideResource { get; }
        float OrderOptions { get; }
        int OrderTextFile { get; }
        int CloseConfig { get; }
        int Connect { get; }
        AspectList UpdateBookmark { get; }
        ToolboxContext AddOutline { get; }
        int UncheckTextFile { get; }
        MelveRix.Symmetry FormatBitmap { get; }
        DomainEventArgs TestDevice { get; }
        bool ToggleTreeNode { get; }
        int ListDeployment { get; }
        MelveRix.SolbenorFamilyId SaveStub { get; }
        bool EditPartition { get; }
        int AllocateBitmap { get; }
        IReadOnlyList<ImageToken> CopyNetwork { get; }
        IReadOnlyList<System.Drawing.RectangleF> AllocateResource { get; }
    }

    internal sealed class StoreSettings
    {
        internal static Android.Views.View reasonLength;
    }

    public interface StreamSet
    {
        IReadOnlyList<PathStack> UnregisterIcon { get; }
    }

    internal sealed class StreamTable
    {
        internal static Editor reasonLength;
    }

    internal sealed class StubDesigner
    {
        internal static MenuItemProvider reasonLength;
    }

    internal sealed class StubInfo
    {
        internal static System.Collections.Generic.List<NodeQueue> reasonLength;
    }

    internal sealed class StubQueue
    {
        internal static IReadOnlyList<string> reasonLength;
    }

    /// <summary>
    /// PathQueue exposes three of these beside a TextFileType, and each one wraps a read-only list
    /// of NamingCriteriaValues.
    /// </summary>
    public interface StubStream
    {
        IReadOnlyList<MelveRix.NamingCriteriaValues> UnregisterIcon { get; }
    }

    internal sealed class SymbolConverter
    {
        internal static NetworkContext reasonLength;
    }

    public interface SymbolManager
    {
        IReadOnlyList<MelveRix.SolbenorFamilyId> UnregisterIcon { get; }
    }

    public interface SymbolProvider
    {
        int UnregisterIcon { get; }
        IReadOnlyList<int> PrintPartition { get; }
        IReadOnlyList<int> HideResource { get; }
        IReadOnlyList<int> OrderOptions { get; }
    }

    public interface SymbolType
    {
        int UnregisterIcon { get; }
        int PrintPartition { get; }
    }

    public interface TemplateManager
    {
        IReadOnlyList<int> UnregisterIcon { get; }
        IReadOnlyList<int> PrintPartition { get; }
        IReadOnlyList<System.Drawing.Point> HideResource { get; }
        System.Drawing.Rectangle OrderOptions { get; }
    }

    internal sealed class TemplateSite
    {
        internal static ProcessAttribute reasonLength;
    }

    public interface TextFileInfo
    {
        int UnregisterIcon { get; }
        IReadOnlyList<ToolbarStack> PrintPartition { get; }
    }

    /// <summary>
    /// The delegate's generic parameters line up with SelectionEventArgs: id carries the key type
    /// and holder carries the table over the value type.
    /// </summary>
    public delegate void TextFileList<reasonLength, nodeInstance>(reasonLength id, DockingPaneTable<nodeInstance> holder);

    public interface TextFileSettings
    {
        int UnregisterIcon { get; }
        int PrintPartition { get; }
    }

    public interface TextFileType
    {
        IReadOnlyList<int> UnregisterIcon { get; }
    }

    internal sealed class ToolbarDictionary
    {
        internal static MemoryStack reasonLength;
    }

    internal sealed class ToolbarEditor
    {
        internal static DockingPaneTable<ReferenceSerializer> reasonLength;
    }

    public interface ToolbarService
    {
        IReadOnlyList<string> UnregisterIcon { get; }
    }

    public interface ToolbarSite
    {
        bool UnregisterIcon { get; }
        ViewInfo PrintPartition { get; }
    }

    /// <summary>
    /// HideResource takes two ints and returns an int; the interface states nothing about the range
    /// of its inputs or result. TextFileInfo.PrintPartition lists these.
    /// </summary>
    public interface ToolbarStack
    {
        int UnregisterIcon { get; }
        int PrintPartition { get; }
        int HideResource(int reasonLength, int nodeInstance);
        int OrderOptions { get; }
        bool OrderTextFile { get; }
    }

    internal sealed class ToolbarStream
    {
        internal static PaneFactory reasonLength;
    }

    public enum ToolboxContext
    {
        reasonLength = 0,
        nodeInstance = 1,
        addressToken = 2,
    }

    public interface ToolboxEditor
    {
        float UnregisterIcon { get; }
        float PrintPartition { get; }
        float HideResource { get; }
        float OrderOptions { get; }
        float OrderTextFile { get; }
        float CloseConfig { get; }
        float Connect { get; }
        float UpdateBookmark { get; }
    }

    public interface ToolboxSerializer
    {
        IReadOnlyList<int> UnregisterIcon { get; }
    }

    public interface ToolboxService
    {
        MemoryStack UnregisterIcon { get; }
        DriveLayout PrintPartition { get; }
        float HideResource { get; }
    }

    internal sealed class TreeNodeAttribute
    {
        internal static DockingPaneTable<FormToken> reasonLength;
    }

    /// <summary>
    /// HideResource returns the type argument itself. MenuAttribute holds one over
    /// MenuItemProvider, so there it yields a MenuItemProvider, which exposes a Bitmap.
    /// </summary>
    public interface TreeNodeSerializer<reasonLength>
    {
        reasonLength HideResource { get; }
        void OrderOptions();
    }

    public interface TreeNodeTable
    {
        OptionsTable UnregisterIcon { get; }
        float PrintPartition { get; }
        System.Drawing.PointF HideResource { get; }
        System.Drawing.PointF OrderOptions { get; }
    }

    public interface TreeNodeToken
    {
        int UnregisterIcon { get; }
        int PrintPartition { get; }
    }

    internal sealed class ViewCollection
    {
        internal static string reasonLength;
    }

    /// <summary>
    /// ToolbarSite.PrintPartition returns this type. Its fifteen getters mix strings, flags,
    /// floats, ints and two lists, with no rule linking them.
    /// </summary>
    public interface ViewInfo
    {
        string UnregisterIcon { get; }
        bool PrintPartition { get; }
        bool HideResource { get; }
        bool OrderOptions { get; }
        IReadOnlyList<DriveTable> OrderTextFile { get; }
        IReadOnlyList<int> CloseConfig { get; }
        string Connect { get; }
        float UpdateBookmark { get; }
        string AddOutline { get; }
        float UncheckTextFile { get; }
        string FormatBitmap { get; }
        bool TestDevice { get; }
        bool ToggleTreeNode { get; }
        int ListDeployment { get; }
        int SaveStub { get; }
    }

    public interface ViewSerializer
    {
        /// <summary>
        /// The help and back handlers return bool, while the menu and tab handlers return nothing.
        /// rotation carries the Android SurfaceOrientation value.
        /// </summary>
        void OnActionMenuButtonClicked(bool hardwareButton, Android.Views.SurfaceOrientation rotation);
        bool OnActionHelpButtonClicked();
        bool OnActionBackButtonClicked();
        void OnTabShow();
        void OnTabHide();
    }

    internal sealed class WindowAttribute
    {
        /// <summary>
        /// An array field is null until assigned, and once assigned its elements can still be
        /// replaced in place even if the field itself is not reassigned.
        /// </summary>
        internal static object[] reasonLength;
    }

    internal sealed class WindowCollection
    {
        internal static Java.Lang.Object reasonLength;
    }

    public interface WindowLoader
    {
        void HideResource();
    }

    internal sealed class WindowOptions
    {
        /// <summary>
        /// IDbConnection is an interface type, so this field is null until assigned.
        /// </summary>
        internal static System.Data.IDbConnection reasonLength;
    }

    public interface WindowProvider
    {
        TreeNodeTable UnregisterIcon { get; }
        System.Drawing.PointF PrintPartition { get; }
        int HideResource { get; }
        float OrderOptions { get; }
        float OrderTextFile { get; }
    }

    /// <summary>
    /// Contiguous from 0 to 5, with None as the default value.
    /// </summary>
    public enum XmlFileConverter
    {
        None = 0,
        Left = 1,
        Right = 2,
        Up = 3,
        Down = 4,
        /// <summary>
        /// Same name as propStoreCache in OutlineOptions and PluginFactory, which is also 5 there,
        /// but 240 in FunctionTable.
        /// </summary>
        propStoreCache = 5,
    }
}
