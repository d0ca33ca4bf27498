/*
 * Builds object graphs from database rows and parses a URI string into named segments with
 * per-segment settings. VectorLayout and DialogList each run a fixed series of queries on one
 * command, and each query's rows are linked to objects created by earlier queries through
 * dictionaries or id-indexed lists, so the order of the queries matters. DialogList stores most
 * records in lists at the index given by their id, padding gaps with nulls. BuilderStream does all
 * of its parsing in its constructor. On any failure it records a status code and clears what it
 * has parsed so far.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using MelveRix;
namespace jaldezo
{
    public sealed class VectorLayout : NodeConverter<TreeNodeToken, OptionsDesigner>
    {
        public VectorLayout(IDbConnection dbConnection) : base(dbConnection)
        {
        }
        /// <summary>
        /// Runs six queries in turn on one command. Later readers find earlier objects through
        /// dictionary indexers, so a row whose key was not loaded by an earlier query throws
        /// KeyNotFoundException and aborts the whole load.
        /// </summary>
        protected override OptionsDesigner UnregisterIcon(IDbConnection reasonLength, TreeNodeToken nodeInstance)
        {
OptionsDesigner result = new OptionsDesigner(); 
ReferenceService timerMap = new ReferenceService(); 
// The returned OptionsDesigner wraps timerMap, and every reader below fills timerMap or objects
// reachable from it.
result.reasonLength = timerMap ; 
using(IDbCommand command = reasonLength.CreateCommand()) { 
// The token's UnregisterIcon and PrintPartition values are the format arguments here and again for
// the third, fourth and sixth queries.
command.CommandText = string.Format(ServerInvoker.UnregisterIcon(5101), nodeInstance.UnregisterIcon, nodeInstance.PrintPartition); 
// itemsByFirstId indexes items by their first id column and itemsBySecondId by their second. A
// row that repeats a key replaces the earlier map entry but also stays in dl, so dl can hold more
// items than either map.
Dictionary<int,VectorProvider> itemsByFirstId = new Dictionary<int,VectorProvider>(); 
Dictionary<int,VectorProvider> itemsBySecondId = new Dictionary<int,VectorProvider>(); 
using(IDataReader reader = command.ExecuteReader()) { while(reader.Read()) { VectorProvider item = new VectorProvider(); 
item.reasonLength = reader.GetInt32(MenuItemHelper.UnregisterIcon(1944)); 
item.nodeInstance = reader.GetInt32(MenuItemHelper.UnregisterIcon(1948)); 
item.ds = reader.GetFloat(MenuItemHelper.UnregisterIcon(1952)); 
item.dt = reader.GetFloat(MenuItemHelper.UnregisterIcon(1956)); 
timerMap.dl.Add ( item ); 
// timerMap.reasonLength is keyed by the second id, so a repeated second id replaces the earlier
// entry here as well.
timerMap.reasonLength[item.nodeInstance]= item; 
itemsByFirstId[item.reasonLength] = item; 
itemsBySecondId[item.nodeInstance] = item; 
}} 
// Built only after the first reader is disposed, so it holds every distinct first id that was
// read. The second and fifth queries reuse it.
string dialogList =MemoryService.UnregisterIcon(itemsByFirstId.Keys); 
command.CommandText = string.Format(ServerInvoker.UnregisterIcon(5629), dialogList); 
using(IDataReader comparerExpr = command.ExecuteReader()) { while(comparerExpr.Read()) { int controlType = comparerExpr.GetInt32(MenuItemHelper.UnregisterIcon(1960)); 
 // Rows in this query refer to items by their first id and are looked up in itemsByFirstId.
 VectorProvider memoryStack =  itemsByFirstId[controlType]; 
 SymbolTable symbolRecord = new SymbolTable(); 
symbolRecord.reasonLength =new PointF ( comparerExpr.GetFloat(MenuItemHelper.UnregisterIcon(1964)),comparerExpr.GetFloat(MenuItemHelper.UnregisterIcon(1968)));
symbolRecord.nodeInstance =new PointF ( comparerExpr.GetFloat(MenuItemHelper.UnregisterIcon(1972)),comparerExpr.GetFloat(MenuItemHelper.UnregisterIcon(1976))); 
symbolRecord.du = comparerExpr.GetFloat(MenuItemHelper.UnregisterIcon(1980)); 
memoryStack.dp.Add ( symbolRecord ); 
}} 
command.CommandText = string.Format(ServerInvoker.UnregisterIcon(5807), nodeInstance.UnregisterIcon, nodeInstance.PrintPartition); 
// Maps an id read from each third-query row to its NodeStack so the fourth and sixth queries can
// reference it. A repeated id replaces the map entry, but the earlier NodeStack stays in its
// item's dq.
Dictionary<int,NodeStack> searchTuple = new Dictionary<int,NodeStack>(); 
using(IDataReader memberTuple = command.ExecuteReader()) { while(memberTuple.Read()) { int linkSymbol = memberTuple.GetInt32(MenuItemHelper.UnregisterIcon(1984)); 
 // This query refers to items by their second id, unlike the previous one.
 VectorProvider activityEditor =  itemsBySecondId[linkSymbol]; 
 NodeStack treeController = new NodeStack(); 
treeController.reasonLength = activityEditor ;
treeController.dv = memberTuple.GetFloat(MenuItemHelper.UnregisterIcon(1988)); 
treeController.dw =new PointF ( memberTuple.GetFloat(MenuItemHelper.UnregisterIcon(1992)),memberTuple.GetFloat(MenuItemHelper.UnregisterIcon(1996)));
treeController.nodeInstance =new PointF ( memberTuple.GetFloat(MenuItemHelper.UnregisterIcon(2000)),memberTuple.GetFloat(MenuItemHelper.UnregisterIcon(2004))); 
activityEditor.dq.Add ( treeController ); 
 int regHandle = memberTuple.GetInt32(MenuItemHelper.UnregisterIcon(2008)); 
 searchTuple[regHandle] = treeController; 
}} 
 command.CommandText = string.Format(ServerInvoker.UnregisterIcon(6271), nodeInstance.UnregisterIcon, nodeInstance.PrintPartition); 
// Each DiskManager links two NodeStacks from searchTuple and attaches to an item by second id, so
// both referenced ids must have appeared in the third query.
using(IDataReader memoryService = command.ExecuteReader()) { while(memoryService.Read()) { int registerControl = memoryService.GetInt32(MenuItemHelper.UnregisterIcon(2012)); 
 VectorProvider symbolLookup =  itemsBySecondId[registerControl]; 
 DiskManager activityUtils = new DiskManager(); 
activityUtils.dz = searchTuple[memoryService.GetInt32(MenuItemHelper.UnregisterIcon(2016))];
activityUtils.nodeInstance = searchTuple[memoryService.GetInt32(MenuItemHelper.UnregisterIcon(2020))];
activityUtils.reasonLength = symbolLookup ; 
symbolLookup.dr.Add ( activityUtils ); 
}} 
 // Rows of this query are not attached to any item. They go into timerMap.dm directly.
 command.CommandText = string.Format(ServerInvoker.UnregisterIcon(6985), dialogList); 
using(IDataReader simulateRelay = command.ExecuteReader()) { while(simulateRelay.Read()) { 
 ActivityToken overlayComponent = new ActivityToken(); 
 overlayComponent.reasonLength = new PointF(simulateRelay.GetFloat(MenuItemHelper.UnregisterIcon(2024)),simulateRelay.GetFloat(MenuItemHelper.UnregisterIcon(2028))); 
overlayComponent.ea = simulateRelay.GetFloat(MenuItemHelper.UnregisterIcon(2032));
overlayComponent.eb = simulateRelay.GetString(MenuItemHelper.UnregisterIcon(2036));
overlayComponent.nodeInstance = simulateRelay.GetFloat(MenuItemHelper.UnregisterIcon(2040));
// Both sides are cast to uint, so the comparison is unsigned. A column value of -1 becomes
// 4294967295 and is greater than any threshold below that, so negative values give true.
overlayComponent.ec = ( uint ) simulateRelay.GetInt32(MenuItemHelper.UnregisterIcon(2044)) > ( uint ) MenuItemHelper.UnregisterIcon(2048); 
timerMap.dm.Add ( overlayComponent ); 
}} 
 command.CommandText = string.Format(ServerInvoker.UnregisterIcon(7459), nodeInstance.UnregisterIcon, nodeInstance.PrintPartition); 
using(IDataReader controlService = command.ExecuteReader()) { while(controlService.Read()) { 
 TreeNodeResolver dialogItem = new TreeNodeResolver(); 
 // Each row must reference an id already stored in searchTuple by the third query.
 dialogItem.reasonLength = searchTuple[controlService.GetInt32(MenuItemHelper.UnregisterIcon(2052)) ]; 
dialogItem.ed = new PointF(controlService.GetFloat(MenuItemHelper.UnregisterIcon(2056)),controlService.GetFloat(MenuItemHelper.UnregisterIcon(2060))); 
// Defaults are set first, and each one is replaced only when its nullable column holds a value.
dialogItem.ef = MenuItemHelper.arh(2064); 
dialogItem.nodeInstance = MenuItemHelper.arh(2068); 
dialogItem.ee=MenuItemHelper.UnregisterIcon(2072);; 
if(!controlService.IsDBNull(MenuItemHelper.UnregisterIcon(2076))) {
 dialogItem.ef=controlService.GetFloat(MenuItemHelper.UnregisterIcon(2080)) ; 
dialogItem.ee=controlService.GetInt32(MenuItemHelper.UnregisterIcon(2084)) ; 
}
// When both nullable columns hold values, ee is assigned twice and the value read here wins.
if(!controlService.IsDBNull(MenuItemHelper.UnregisterIcon(2088))) {
 dialogItem.nodeInstance=controlService.GetFloat(MenuItemHelper.UnregisterIcon(2092)) ; 
dialogItem.ee=controlService.GetInt32(MenuItemHelper.UnregisterIcon(2096)) ; 
}
 timerMap.dn.Add ( dialogItem ); 
}}}
return result; }
    }
    /// <summary>
    /// Holds one ControlType, which stays null until DialogList fills it.
    /// </summary>
    public sealed class ProjectContext
    {
    public ControlType reasonLength = null ; 
    }
    public sealed class DialogList : NodeConverter<int, ProjectContext>
    {
        public DialogList(IDbConnection reasonLength) : base(reasonLength)
        {
        }
        /// <summary>
        /// Runs ten queries in a fixed order. Most tables are stored in lists at the index equal to
        /// each row's id, and later rows reference earlier ones by that index. An id beyond a
        /// list's Count throws ArgumentOutOfRangeException. An id that only fell in a padded gap
        /// yields null, and the member access that follows throws.
        /// </summary>
        protected override ProjectContext UnregisterIcon(IDbConnection reasonLength, int nodeInstance)
        {
            ProjectContext addressToken = new ProjectContext();
ControlType timerMap = new ControlType();
addressToken.reasonLength = timerMap ;
using(IDbCommand pathSet = reasonLength.CreateCommand()){ pathSet.CommandText = string.Format(ServerInvoker.UnregisterIcon(8201) );
using(IDataReader propStoreCache = pathSet.ExecuteReader()) { while(propStoreCache.Read()) { MemorySerializer managerCollection = new MemorySerializer();
managerCollection.reasonLength = propStoreCache.GetInt32(MenuItemHelper.UnregisterIcon(2100));
managerCollection.cd = propStoreCache.GetString(MenuItemHelper.UnregisterIcon(2104));

// Pads the list with nulls up to the id. For example, with Count 2 and id 5, nulls are added until
// Count is 6 and slot 5 is then set. Slots 2 to 4 stay null unless their own rows arrive, and a
// repeated id overwrites its slot.
while(timerMap.reasonLength.Count <= managerCollection.reasonLength){timerMap.reasonLength.Add((MemorySerializer)null);}

timerMap.reasonLength[managerCollection.reasonLength] = managerCollection;
 // bt is keyed by the cd string, so a repeated name replaces the earlier entry while both records
 // keep their slots in the list.
 timerMap.bt[managerCollection.cd] = managerCollection;
}} pathSet.CommandText = string.Format(ServerInvoker.UnregisterIcon(8284) );
using(IDataReader rootPropStore = pathSet.ExecuteReader()) { while(rootPropStore.Read()) { CommandToken syncObjectLength = new CommandToken();
syncObjectLength.reasonLength = rootPropStore.GetInt32(MenuItemHelper.UnregisterIcon(2108));
// Depends on the first query having filled timerMap.reasonLength.
syncObjectLength.cg = timerMap.reasonLength[rootPropStore.GetInt32(MenuItemHelper.UnregisterIcon(2112))];
syncObjectLength.ch = rootPropStore.GetFloat(MenuItemHelper.UnregisterIcon(2116));
 // Registers the record with the MemorySerializer it references. A null slot makes this throw.
 syncObjectLength.cg.ce.Add ( syncObjectLength ); 
while(timerMap.bu.Count <= syncObjectLength.reasonLength){timerMap.bu.Add((CommandToken)null);}
timerMap.bu[syncObjectLength.reasonLength] = syncObjectLength;
}} pathSet.CommandText = string.Format(ServerInvoker.UnregisterIcon(8393) );
using(IDataReader comparerExpr = pathSet.ExecuteReader()) { while(comparerExpr.Read()) { ProcessDesigner controlType = new ProcessDesigner();
controlType.reasonLength = comparerExpr.GetInt32(MenuItemHelper.UnregisterIcon(2120));
// Both references come from bu, which was filled by the previous query.
controlType.ci = timerMap.bu[comparerExpr.GetInt32(MenuItemHelper.UnregisterIcon(2124))];
controlType.nodeInstance = timerMap.bu[comparerExpr.GetInt32(MenuItemHelper.UnregisterIcon(2128))];

 // Registers through two levels: from the first referenced CommandToken to its MemorySerializer's
 // cf list.
 controlType.ci.cg.cf.Add ( controlType ); 
while(timerMap.bv.Count <= controlType.reasonLength){timerMap.bv.Add((ProcessDesigner)null);}
timerMap.bv[controlType.reasonLength] = controlType;
}} pathSet.CommandText = string.Format(ServerInvoker.UnregisterIcon(8508) );
using(IDataReader memoryStack = pathSet.ExecuteReader()) { while(memoryStack.Read()) { AspectStack registerControl = new AspectStack();
registerControl.reasonLength = memoryStack.GetInt32(MenuItemHelper.UnregisterIcon(2132));
registerControl.cj = memoryStack.GetString(MenuItemHelper.UnregisterIcon(2136));

// cm takes one of two ProjectionKind values depending on whether cj matches a fixed string.
registerControl.cm = ControlLayout.UnregisterIcon(registerControl.cj,ServerInvoker.UnregisterIcon(8601)) ? (ProjectionKind)MenuItemHelper.UnregisterIcon(2144) : (ProjectionKind)MenuItemHelper.UnregisterIcon(2140);
while(timerMap.bw.Count <= registerControl.reasonLength){timerMap.bw.Add((AspectStack)null);}
timerMap.bw[registerControl.reasonLength] = registerControl;
}} pathSet.CommandText = string.Format(ServerInvoker.UnregisterIcon(8604) );
using(IDataReader simulateRelay = pathSet.ExecuteReader()) { while(simulateRelay.Read()) { ActivityService symbolLookup = new ActivityService();
symbolLookup.reasonLength = simulateRelay.GetInt32(MenuItemHelper.UnregisterIcon(2148));
symbolLookup.cn = timerMap.bw[simulateRelay.GetInt32(MenuItemHelper.UnregisterIcon(2152))];

// co is looked up in the first list, and cn in bw from the previous query.
symbolLookup.co = timerMap.reasonLength[simulateRelay.GetInt32(MenuItemHelper.UnregisterIcon(2156))];

 symbolLookup.cn.ck.Add ( symbolLookup ); 
// cl is keyed by the referenced MemorySerializer object, so a second row for the same cn and co
// replaces the first in cl but both remain in ck.
symbolLookup.cn.cl[symbolLookup.co] = symbolLookup;
while(timerMap.bx.Count <= symbolLookup.reasonLength){timerMap.bx.Add((ActivityService)null);}
timerMap.bx[symbolLookup.reasonLength] = symbolLookup;
}} pathSet.CommandText = string.Format(ServerInvoker.UnregisterIcon(8752) );
using(IDataReader controlService = pathSet.ExecuteReader()) { while(controlService.Read()) { DeviceAttribute activityUtils = new DeviceAttribute();
activityUtils.reasonLength = controlService.GetInt32(MenuItemHelper.UnregisterIcon(2160));
// References bx from the previous query. cs and nodeInstance both index the first list.
activityUtils.cq = timerMap.bx[controlService.GetInt32(MenuItemHelper.UnregisterIcon(2164))];

activityUtils.cs = timerMap.reasonLength[controlService.GetInt32(MenuItemHelper.UnregisterIcon(2168))];
activityUtils.nodeInstance = timerMap.reasonLength[controlService.GetInt32(MenuItemHelper.UnregisterIcon(2172))];
activityUtils.ct = controlService.GetFloat(MenuItemHelper.UnregisterIcon(2176));
 activityUtils.cq.cp.Add ( activityUtils ); 
while(timerMap.bz.Count <= activityUtils.reasonLength){timerMap.bz.Add((DeviceAttribute)null);}
timerMap.bz[activityUtils.reasonLength] = activityUtils;
}} pathSet.CommandText = string.Format(ServerInvoker.UnregisterIcon(8966) );
using(IDataReader dialogItem = pathSet.ExecuteReader()) { while(dialogItem.Read()) { ToolboxFactory controlLayout = new ToolboxFactory();
// These records are not stored by id. Each joins its DeviceAttribute's cr list and the flat list
// ca.
controlLayout.reasonLength = timerMap.bz[dialogItem.GetInt32(MenuItemHelper.UnregisterIcon(2180))];

controlLayout.commandToken = timerMap.bu[dialogItem.GetInt32(MenuItemHelper.UnregisterIcon(2184))];
controlLayout.serializer = timerMap.reasonLength[dialogItem.GetInt32(MenuItemHelper.UnregisterIcon(2188))];
controlLayout.weight = dialogItem.GetFloat(MenuItemHelper.UnregisterIcon(2192));
controlLayout.caption = dialogItem.GetString(MenuItemHelper.UnregisterIcon(2196));
 controlLayout.reasonLength.cr.Add ( controlLayout ); 
timerMap . ca . Add ( controlLayout ) ; 
}} pathSet.CommandText = string.Format(ServerInvoker.UnregisterIcon(9186) );
 // Created fresh here, so cb holds only the pairs read by this query.
 addressToken.reasonLength.cb = new Dictionary<int,IReadOnlyList<int>>(); 
using(IDataReader mappedLayout = pathSet.ExecuteReader()) { while(mappedLayout.Read()) { int dragTarget = mappedLayout.GetInt32(MenuItemHelper.UnregisterIcon(2200)); 
 int breadcrumbItem = mappedLayout.GetInt32(MenuItemHelper.UnregisterIcon(2204)); 
if(!addressToken.reasonLength.cb.ContainsKey(dragTarget))
addressToken.reasonLength.cb.Add(dragTarget,new List<int>());
// The Contains check skips a value already present in the list obtained for this key, so a
// repeated pair adds nothing.
List<int> draggedNode=NodeAttribute.UnregisterIcon(addressToken.reasonLength.cb[dragTarget]);
 if(!draggedNode . Contains ( breadcrumbItem ) ) 
draggedNode . Add ( breadcrumbItem ) ; 
}}
pathSet.CommandText = string.Format(ServerInvoker.UnregisterIcon(9316) );
addressToken . reasonLength . cc = new List<MemoryStack>() ; 
using(IDataReader statusMessage = pathSet.ExecuteReader()) { while(statusMessage.Read()) { AssistantSet searchExpansion = new AssistantSet();
searchExpansion.reasonLength = statusMessage.GetInt32(MenuItemHelper.UnregisterIcon(2208));
searchExpansion.title = statusMessage.GetString(MenuItemHelper.UnregisterIcon(2212));

// The same null padding as above, but stored on the ControlType held by addressToken.
while(addressToken.reasonLength.cc.Count <= searchExpansion.reasonLength){addressToken.reasonLength.cc.Add((MemoryStack)null);}
addressToken.reasonLength.cc[searchExpansion.reasonLength] = searchExpansion;
}} pathSet.CommandText = string.Format(ServerInvoker.UnregisterIcon(9399) );
using(IDataReader pathContext = pathSet.ExecuteReader()) { while(pathContext.Read()) { NodeManager memberTuple = new NodeManager();
// The owning set comes from the cc slot named by one column, while memberTuple.reasonLength comes
// from the slot named by another. Both slots must already be filled by the previous query.
AssistantSet ays=ActivityEditor.UnregisterIcon(addressToken.reasonLength.cc[pathContext.GetInt32(MenuItemHelper.UnregisterIcon(2216))]);
memberTuple.reasonLength = addressToken.reasonLength.cc[pathContext.GetInt32(MenuItemHelper.UnregisterIcon(2220))];

// layout references bu, loaded earlier in this method.
memberTuple.layout = addressToken.reasonLength.bu[pathContext.GetInt32(MenuItemHelper.UnregisterIcon(2224))];

memberTuple.position = pathContext.GetFloat(MenuItemHelper.UnregisterIcon(2228));
ays . items . Add ( memberTuple ) ; 
}}}
return addressToken ; }
    }
    /// <summary>
    /// Parses a URI string once, in its constructor. The result is exposed through read-only
    /// properties: a status code, the list of segments and a label.
    /// </summary>
    public sealed class BuilderStream
    {
        /// <summary>
        /// Starts at 0, DeviceDesigner.reasonLength, and changes only through SetStatus.
        /// </summary>
        private DeviceDesigner status;
        private List<MemoryManager> segments = new List<MemoryManager>();
        private string label;
        /// <summary>
        /// Each failing stage sets its own status code and returns at once. The outer catch turns
        /// any exception from ParsePath or ReadQuery into one further code.
        /// </summary>
        public BuilderStream(string reasonLength)
        {
            segments = new List<MemoryManager>();
            label = ViewCollection.reasonLength;
            // A null input is rejected before new Uri, which would otherwise throw
            // ArgumentNullException.
            if (reasonLength == null) {
            SetStatus((DeviceDesigner)MenuItemHelper.UnregisterIcon(2412)); 
            return; }
            try { Uri manaferaLoop;
            try {
                // Uri(string) accepts only absolute URIs, so a relative or malformed string lands
                // in the UriFormatException handler.
                manaferaLoop = new Uri(reasonLength);
            } catch (UriFormatException) {
                SetStatus((DeviceDesigner)MenuItemHelper.UnregisterIcon(2416));
                return;
            }
            // The scheme is compared with a fixed string, and a match is treated as a failure with
            // its own code.
            if (FunctionDesigner.UnregisterIcon(manaferaLoop.Scheme, ServerInvoker.UnregisterIcon(441))) {
                SetStatus((DeviceDesigner)MenuItemHelper.UnregisterIcon(2420));
                return;
            }
            string imageType;
            try {
                imageType = manaferaLoop.AbsolutePath;
            } catch (Exception) {
                SetStatus((DeviceDesigner)MenuItemHelper.UnregisterIcon(2424));
                return;
            }
            if (imageType == null) {
                SetStatus((DeviceDesigner)MenuItemHelper.UnregisterIcon(2428));
                return;
            }
            NameValueCollection crewGroup;
            try {
                // Uri.Query includes the leading question mark, which ParseQueryString skips.
                crewGroup = HttpUtility.ParseQueryString(manaferaLoop.Query);
            } catch (Exception) {
                SetStatus((DeviceDesigner)MenuItemHelper.UnregisterIcon(2432));
                return;
            }
            // ParsePath runs before ReadQuery, and a failure inside ParsePath has already cleared
            // segments through SetStatus.
            bool skillTableExists = ParsePath(imageType);
            ReadQuery(crewGroup);
            } catch (Exception) {
                SetStatus((DeviceDesigner)MenuItemHelper.UnregisterIcon(2436));
            }
        }
        public DeviceDesigner Status { get { return status; } }
        public IReadOnlyList<MemoryManager> Segments { get { return segments; } }
        public string Label { get { return label; } }
        /// <summary>
        /// Reads the path one group at a time. Each group is either a list of names delimited by a
        /// fixed marker or a single name ending at one of two separator characters, optionally
        /// followed by an options section. The options set fields on every segment of that group.
        /// The method returns after SetStatus when a marker or the separator between groups is
        /// missing.
        /// </summary>
        private bool ParsePath(string reasonLength)
        {
            // The path is first passed through SymbolContext.UnregisterIcon, and the loop works on
            // the resulting string.
            reasonLength = new string(SymbolContext.UnregisterIcon(reasonLength));
            // After each group the step expression drops a fixed number of leading characters,
            // which are the separator checked at the end of the body.
            for (; FunctionDesigner.UnregisterIcon(reasonLength, string.Empty); reasonLength = reasonLength.Substring(MenuItemHelper.UnregisterIcon(2404))) {
            int timerMap;
            string[] pathSet;
            if (reasonLength[MenuItemHelper.UnregisterIcon(2232)] == MenuItemHelper.UnregisterIcon(2236)) {
                timerMap = reasonLength.IndexOf(ServerInvoker.UnregisterIcon(9516));
                // No closing marker means the list of names is incomplete, so parsing fails with
                // its own code.
                if (timerMap == MenuItemHelper.UnregisterIcon(2240)) {
                    SetStatus((DeviceDesigner)MenuItemHelper.UnregisterIcon(2244));
                    return MenuItemHelper.UnregisterIcon(2248)!=0;
                }
                pathSet = reasonLength.Substring(MenuItemHelper.UnregisterIcon(2252), timerMap - MenuItemHelper.UnregisterIcon(2256)).Split((char)MenuItemHelper.UnregisterIcon(2260), (StringSplitOptions)MenuItemHelper.UnregisterIcon(2264));
                // Moves past the marker so that the later Substring(timerMap) starts after it.
                timerMap += MenuItemHelper.UnregisterIcon(2268);
            } else {
              char[] separators = DialogLayout.UnregisterIcon(MenuItemHelper.UnregisterIcon(2272));
              separators[MenuItemHelper.UnregisterIcon(2276)] = (char)MenuItemHelper.UnregisterIcon(2280);
              separators[MenuItemHelper.UnregisterIcon(2284)] = (char)MenuItemHelper.UnregisterIcon(2288);
              timerMap = reasonLength.IndexOfAny(separators);
              // When neither separator occurs, the whole rest is one name. For "abc", timerMap
              // becomes 3, the name is "abc" and the remainder is empty, which ends the loop.
              if (timerMap == MenuItemHelper.UnregisterIcon(2292))
                timerMap = reasonLength.Length;
              pathSet = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(2296));
              pathSet[MenuItemHelper.UnregisterIcon(2300)] = reasonLength.Substring(MenuItemHelper.UnregisterIcon(2304), timerMap);
            }
            List<MemoryManager> syncObjectLength = new List<MemoryManager>();
            foreach (string specsDb in pathSet) { MemoryManager dialogItem = new MemoryManager(); 
            dialogItem.reasonLength = specsDb ; 
            syncObjectLength . Add ( dialogItem ); 
// Each segment goes into both the group list and segments. Options apply only to the current
// group, while segments accumulates across all groups.
segments.Add ( dialogItem ) ; 
            }
            reasonLength = reasonLength.Substring(timerMap);
            if (ControlLayout.UnregisterIcon(reasonLength, string.Empty)) break ; 
            // This default list is used when the remainder does not start with the options
            // character.
            string[] controlLayout = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(2316));
            if (reasonLength[MenuItemHelper.UnregisterIcon(2320)] == MenuItemHelper.UnregisterIcon(2324)) {
                timerMap = reasonLength.IndexOf(ServerInvoker.UnregisterIcon(9519));
                // Without a closing marker the options run to the end of the string.
                if (timerMap == MenuItemHelper.UnregisterIcon(2328))
                timerMap = reasonLength.Length;
                controlLayout = reasonLength.Substring(MenuItemHelper.UnregisterIcon(2332), timerMap - MenuItemHelper.UnregisterIcon(2336)).Split(ServerInvoker.UnregisterIcon(9522), (StringSplitOptions)MenuItemHelper.UnregisterIcon(2340));
                reasonLength = reasonLength.Substring(timerMap);
            }
            foreach (MemoryManager memoryService in syncObjectLength) {
            foreach (string registerControl in controlLayout) {
                // Options are lowercased before comparison, so they can match regardless of case.
                string symbolLookup = registerControl.ToLower();
                // Each option is tested against five pairs of fixed strings. Later options
                // overwrite earlier ones on the same field, and unmatched options are ignored.
                if (ControlLayout.UnregisterIcon(symbolLookup, ServerInvoker.UnregisterIcon(148)) || ControlLayout.UnregisterIcon(symbolLookup, ServerInvoker.UnregisterIcon(9525))) {
                    memoryService.sr = (SymmetryRefEnum)MenuItemHelper.UnregisterIcon(2348);
                } else if (ControlLayout.UnregisterIcon(symbolLookup, ServerInvoker.UnregisterIcon(9534)) || ControlLayout.UnregisterIcon(symbolLookup, ServerInvoker.UnregisterIcon(9537))) {
                    memoryService.sr = (SymmetryRefEnum)MenuItemHelper.UnregisterIcon(2352);
                } else if (ControlLayout.UnregisterIcon(symbolLookup, ServerInvoker.UnregisterIcon(9548)) || ControlLayout.UnregisterIcon(symbolLookup, ServerInvoker.UnregisterIcon(9551))) {
                    memoryService.sr = (SymmetryRefEnum)MenuItemHelper.UnregisterIcon(2356);
                } else if (ControlLayout.UnregisterIcon(symbolLookup, ServerInvoker.UnregisterIcon(9560)) || ControlLayout.UnregisterIcon(symbolLookup, ServerInvoker.UnregisterIcon(9563))) {
                    memoryService.ss = (AtlasVisualStyle)MenuItemHelper.UnregisterIcon(2360);
                } else if (ControlLayout.UnregisterIcon(symbolLookup, ServerInvoker.UnregisterIcon(9576)) || ControlLayout.UnregisterIcon(symbolLookup, ServerInvoker.UnregisterIcon(9579))) {
                    // A fresh array is created each time this option matches, and two of its slots
                    // are set.
                    memoryService.st = DomainSerializer.UnregisterIcon(MenuItemHelper.UnregisterIcon(2364));
                    memoryService.st[MenuItemHelper.UnregisterIcon(2368)] = (SolbenorFamilyId)MenuItemHelper.UnregisterIcon(2372);
                    memoryService.st[MenuItemHelper.UnregisterIcon(2376)] = (SolbenorFamilyId)MenuItemHelper.UnregisterIcon(2380);
                }
            } }
            if (ControlLayout.UnregisterIcon(reasonLength, string.Empty)) break;
            // After the options, the next character must be the group separator. Otherwise parsing
            // fails with its own status code.
            if (reasonLength[MenuItemHelper.UnregisterIcon(2388)] != MenuItemHelper.UnregisterIcon(2392)) { 
                SetStatus((DeviceDesigner)MenuItemHelper.UnregisterIcon(2396));
                return MenuItemHelper.UnregisterIcon(2400)!=0; } }
            return MenuItemHelper.UnregisterIcon(2408)!=0;
        }
        private void ReadQuery(NameValueCollection reasonLength)
        {
            // NameValueCollection returns null for a missing key and joins repeated values with
            // commas.
            label = reasonLength[ServerInvoker.UnregisterIcon(9590)]; 
        }
        /// <summary>
        /// Besides recording the code, discards every segment collected so far and restores the
        /// starting label, so a failed parse exposes no partial results.
        /// </summary>
        private void SetStatus(DeviceDesigner reasonLength)
        {
            status = reasonLength;
            segments = new List<MemoryManager>();
            label = ViewCollection.reasonLength;
        }
        /// <summary>
        /// Status codes. 0 is the default held by a BuilderStream that never called SetStatus.
        /// </summary>
        public enum DeviceDesigner { 
            reasonLength = 0,
            nodeInstance = 1,
            addressToken = 2,
            timerMap = 3,
            pathSet = 4,
            propStoreCache = 5,
            managerCollection = 6,
            syncObjectLength = 7,
            rootPropStore = 8
        }
        /// <summary>
        /// One parsed segment. sr and ss start with fixed default values, and st stays null unless
        /// an option sets it.
        /// </summary>
        public class MemoryManager
        {
            public string reasonLength;
            public SymmetryRefEnum sr = (SymmetryRefEnum)MenuItemHelper.UnregisterIcon(38775);
            public AtlasVisualStyle ss = (AtlasVisualStyle)MenuItemHelper.UnregisterIcon(38779);
            public SolbenorFamilyId[] st;
        }
    }
}
