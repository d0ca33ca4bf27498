/*
 * Works out, for a series of scales, which block and connector labels get marked when their
 * measured text would collide, and stores one result per scale. Ten small classes each filter a
 * string list through a companion class's UnregisterIcon. BookmarkProvider measures label text
 * with an Android Paint. StoreProvider sizes every label once, then at each level places
 * rectangles, marks crowded labels, sorts the overlapping pairs with its own comparer and marks
 * one side of each pair. SymbolEditor keeps the scale of each level next to an OutlineType holding
 * that level's marked sets, and looks one up by scale.
 */
using Android.Graphics;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
    /// <summary>
    /// Filter that keeps each string which BookmarkSite.UnregisterIcon returns unchanged for the
    /// given key.
    /// </summary>
    internal sealed class MenuItemResolver
    {
        public MenuItemResolver()
        {
        }

        /// <summary>
        /// Builds a new list, so nodeInstance itself is never altered. Order and duplicates are
        /// kept, and an empty input gives an empty list. Equals is called on the companion's
        /// result, so a null result throws.
        /// </summary>
        public static IReadOnlyList<string> UnregisterIcon(object reasonLength, IReadOnlyList<string> nodeInstance)
        {
            var reasonString = new List<string>();
            foreach ( var reasonOthers in nodeInstance)
            {
                if (BookmarkSite.UnregisterIcon(reasonLength, reasonOthers).Equals(reasonOthers))
                {
                    reasonString.Add(reasonOthers);
                }
            }
            return reasonString;
        }
    }

    /// <summary>
    /// Same filter as MenuItemResolver, delegating to BookmarkList.UnregisterIcon.
    /// </summary>
    internal sealed class Action
    {
        public Action()
        {
        }

        public static IReadOnlyList<string> UnregisterIcon(object reasonLength, IReadOnlyList<string> nodeInstance)
        {
            var reasonString = new List<string>();
            foreach ( var reasonOthers in nodeInstance)
            {
                if (BookmarkList.UnregisterIcon(reasonLength, reasonOthers).Equals(reasonOthers))
                {
                    reasonString.Add(reasonOthers);
                }
            }
            return reasonString;
        }
    }

    /// <summary>
    /// Same filter, delegating to ViewInvoker.UnregisterIcon.
    /// </summary>
    internal sealed class SelectionService
    {
        public SelectionService()
        {
        }

        public static IReadOnlyList<string> UnregisterIcon(object reasonLength, IReadOnlyList<string> nodeInstance)
        {
            var reasonString = new List<string>();
            foreach ( var reasonOthers in nodeInstance)
            {
                if (ViewInvoker.UnregisterIcon(reasonLength, reasonOthers).Equals(reasonOthers))
                {
                    reasonString.Add(reasonOthers);
                }
            }
            return reasonString;
        }
    }

    /// <summary>
    /// Same filter, delegating to StoreStream.UnregisterIcon.
    /// </summary>
    internal sealed class AspectType
    {
        public AspectType()
        {
        }

        public static IReadOnlyList<string> UnregisterIcon(object reasonLength, IReadOnlyList<string> nodeInstance)
        {
            var reasonString = new List<string>();
            foreach ( var reasonOthers in nodeInstance)
            {
                if (StoreStream.UnregisterIcon(reasonLength, reasonOthers).Equals(reasonOthers))
                {
                    reasonString.Add(reasonOthers);
                }
            }
            return reasonString;
        }
    }

    /// <summary>
    /// Same filter, delegating to StubDictionary.UnregisterIcon.
    /// </summary>
    internal sealed class RegistryTree
    {
        public RegistryTree()
        {
        }

        public static IReadOnlyList<string> UnregisterIcon(object reasonLength, IReadOnlyList<string> nodeInstance)
        {
            var reasonString = new List<string>();
            foreach ( var reasonOthers in nodeInstance)
            {
                if (StubDictionary.UnregisterIcon(reasonLength, reasonOthers).Equals(reasonOthers))
                {
                    reasonString.Add(reasonOthers);
                }
            }
            return reasonString;
        }
    }

    /// <summary>
    /// Same filter, delegating to ServerManager.UnregisterIcon.
    /// </summary>
    internal sealed class NodeInfo
    {
        public NodeInfo()
        {
        }

        public static IReadOnlyList<string> UnregisterIcon(object reasonLength, IReadOnlyList<string> nodeInstance)
        {
            var reasonString = new List<string>();
            foreach ( var reasonOthers in nodeInstance)
            {
                if (ServerManager.UnregisterIcon(reasonLength, reasonOthers).Equals(reasonOthers))
                {
                    reasonString.Add(reasonOthers);
                }
            }
            return reasonString;
        }
    }

    /// <summary>
    /// Same filter, delegating to NodeOptions.UnregisterIcon.
    /// </summary>
    internal sealed class PathType
    {
        public PathType()
        {
        }

        public static IReadOnlyList<string> UnregisterIcon(object reasonLength, IReadOnlyList<string> nodeInstance)
        {
            var reasonString = new List<string>();
            foreach ( var reasonOthers in nodeInstance)
            {
                if (NodeOptions.UnregisterIcon(reasonLength, reasonOthers).Equals(reasonOthers))
                {
                    reasonString.Add(reasonOthers);
                }
            }
            return reasonString;
        }
    }

    /// <summary>
    /// Same filter, delegating to ServerTable.UnregisterIcon.
    /// </summary>
    internal sealed class PathList
    {
        public PathList()
        {
        }

        public static IReadOnlyList<string> UnregisterIcon(object reasonLength, IReadOnlyList<string> nodeInstance)
        {
            var reasonString = new List<string>();
            foreach ( var reasonOthers in nodeInstance)
            {
                if (ServerTable.UnregisterIcon(reasonLength, reasonOthers).Equals(reasonOthers))
                {
                    reasonString.Add(reasonOthers);
                }
            }
            return reasonString;
        }
    }

    /// <summary>
    /// Same filter, delegating to StubType.UnregisterIcon.
    /// </summary>
    internal sealed class Node
    {
        public Node()
        {
        }

        public static IReadOnlyList<string> UnregisterIcon(object reasonLength, IReadOnlyList<string> nodeInstance)
        {
            var reasonString = new List<string>();
            foreach ( var reasonOthers in nodeInstance)
            {
                if (StubType.UnregisterIcon(reasonLength, reasonOthers).Equals(reasonOthers))
                {
                    reasonString.Add(reasonOthers);
                }
            }
            return reasonString;
        }
    }

    /// <summary>
    /// Same filter, delegating to ConditionTree.UnregisterIcon.
    /// </summary>
    internal sealed class MenuHelper
    {
        public MenuHelper()
        {
        }

        public static IReadOnlyList<string> UnregisterIcon(object reasonLength, IReadOnlyList<string> nodeInstance)
        {
            var reasonString = new List<string>();
            foreach ( var reasonOthers in nodeInstance)
            {
                if (ConditionTree.UnregisterIcon(reasonLength, reasonOthers).Equals(reasonOthers))
                {
                    reasonString.Add(reasonOthers);
                }
            }
            return reasonString;
        }
    }

    /// <summary>
    /// Measures label strings at one fixed text size, which is set once in the constructor.
    /// </summary>
    public sealed class BookmarkProvider
    {
        /// <summary>
        /// Every measurement made by this instance shares this Paint, so its TextSize decides all
        /// results.
        /// </summary>
        private Paint paint;
        public BookmarkProvider(int textSize)
        {
            this.paint = new Paint();
            this.paint.TextSize = (float)textSize;
        }

        /// <summary>
        /// For a non-null label, the width is the measured bounds width plus that width divided by
        /// a looked-up divisor, which adds a margin. The height is the paint's text size, not the
        /// measured height, so all non-null labels come out equally tall. A null label gets a fixed
        /// size from two lookups.
        /// </summary>
        public Size UnregisterIcon(string label)
        {
            if (label != null)
            {
                var r = new Rect();
                // Measures the characters from a looked-up start index up to label.Length into r.
                this.paint.GetTextBounds(label, MenuItemHelper.UnregisterIcon(37431), label.Length, r);
                return new Size(r.Width() + r.Width() / MenuItemHelper.UnregisterIcon(37435), (int)this.paint.TextSize);
            }
            return new Size(MenuItemHelper.UnregisterIcon(37439), MenuItemHelper.UnregisterIcon(37443));
        }
    }

    /// <summary>
    /// Ranks labels that compete for space and drives the per-level placement that SymbolEditor
    /// records.
    /// </summary>
    public sealed class StoreProvider : IComparer<MenuManager>
    {
        /// <summary>
        /// Reference id that a block's UncheckTextFile or a connector's AddOutline is compared
        /// with. The constructor argument overwrites the initial value.
        /// </summary>
        private int nodeInstance = MenuItemHelper.UnregisterIcon(37655);
        public StoreProvider(int reasonLength)
        {
            nodeInstance = reasonLength;
        }

        /// <summary>
        /// Number of passes the placement loop makes. Each pass records one entry in SymbolEditor.
        /// </summary>
        private static readonly int levelCount = MenuItemHelper.UnregisterIcon(37659);
        /// <summary>
        /// Factor that the working scale is multiplied by after each pass.
        /// </summary>
        private static readonly float scaleStep = MenuItemHelper.arh(37663);
        /// <summary>
        /// Each side is either a block or a connector, and the block is used whenever it is
        /// non-null. Ties are broken in a fixed order: match with the reference id, then the rank
        /// number, then the passed values, then connector versus block, then each item's own
        /// UnregisterIcon value. The first difference found decides the result.
        /// </summary>
        public int UnregisterIcon(StoreFactory firstBlock, SelectionHelper firstConnector, int firstValue, StoreFactory secondBlock, SelectionHelper secondConnector, int secondValue)
        {
            bool isHorizontal = firstBlock != null ? firstBlock.UncheckTextFile == this.nodeInstance : firstConnector.AddOutline == this.nodeInstance;
            bool oHorizontal = secondBlock != null ? secondBlock.UncheckTextFile == this.nodeInstance : secondConnector.AddOutline == this.nodeInstance;
            int numOfStar1 = firstBlock != null ? firstBlock.OrderTextFile : firstConnector.HideResource;
            int numOfStar2 = secondBlock != null ? secondBlock.OrderTextFile : secondConnector.HideResource;

            // A side whose item matches the reference id is decided before any rank is looked at.
            if (isHorizontal && !oHorizontal)
            {
                return MenuItemHelper.UnregisterIcon(37447);
            }
            if ((isHorizontal ? 1 : 0) == MenuItemHelper.UnregisterIcon(37451) & oHorizontal)
            {
                return MenuItemHelper.UnregisterIcon(37455);
            }
            // Rank comes from OrderTextFile for blocks and from HideResource for connectors.
            if (numOfStar1 < numOfStar2)
            {
                return MenuItemHelper.UnregisterIcon(37459);
            }
            if (numOfStar1 > numOfStar2)
            {
                return MenuItemHelper.UnregisterIcon(37463);
            }
            // The extra values are compared with the greater-value test first, the reverse of the
            // rank tests above.
            if (firstValue > secondValue)
            {
                return MenuItemHelper.UnregisterIcon(37467);
            }
            if (firstValue < secondValue)
            {
                return MenuItemHelper.UnregisterIcon(37471);
            }
            // With ranks and values equal, a connector and a block are ordered by their kind
            // alone.
            if (firstConnector != null && secondConnector == null)
            {
                return MenuItemHelper.UnregisterIcon(37475);
            }
            if (firstConnector == null && secondConnector != null)
            {
                return MenuItemHelper.UnregisterIcon(37479);
            }

            // Both sides are the same kind by this point, because mixed block and connector pairs
            // have already returned above. So secondBlock or secondConnector is non-null here.
            if (firstBlock != null)
            {
                if (firstBlock.UnregisterIcon < secondBlock.UnregisterIcon)
                {
                    return MenuItemHelper.UnregisterIcon(37483);
                }
                if (firstBlock.UnregisterIcon > secondBlock.UnregisterIcon)
                {
                    return MenuItemHelper.UnregisterIcon(37487);
                }
            }
            else
            {
                if (firstConnector.UnregisterIcon < secondConnector.UnregisterIcon)
                {
                    return MenuItemHelper.UnregisterIcon(37491);
                }
                if (firstConnector.UnregisterIcon > secondConnector.UnregisterIcon)
                {
                    return MenuItemHelper.UnregisterIcon(37495);
                }
            }
            // Result for two sides that no test could tell apart.
            return MenuItemHelper.UnregisterIcon(37499);
        }

        /// <summary>
        /// Lets List.Sort use this object. Only the subject side of each pair is compared: its
        /// block, its connector and OrderTextFile. The object side plays no part in the order.
        /// </summary>
        public int Compare(MenuManager a, MenuManager b)
        {
            return UnregisterIcon(a.UnregisterIcon, a.PrintPartition, a.OrderTextFile, b.UnregisterIcon, b.PrintPartition, b.OrderTextFile);
        }

        /// <summary>
        /// reasonLength is the text size, nodeInstance the grid of blocks with its connectors and
        /// candidate pairs, addressToken maps ids to label text, and timerMap is a value that marks
        /// any block whose OrderTextFile equals it. The starting scale is the text size divided by
        /// the grid's UpdateBookmark.
        /// </summary>
        public ComponentContext UnregisterIcon(int reasonLength, NetworkContext nodeInstance, IReadOnlyDictionary<int, string> addressToken, int timerMap)
        {
            var result = new SymbolEditor();
            var size = (float)reasonLength / nodeInstance.UpdateBookmark;
            var blp = new BookmarkProvider(reasonLength);
            // Add throws on a duplicate key, so each block and connector must occur only once in
            // the grid.
            var blockActualSizes = new Dictionary<StoreFactory, Size>();
            var connectorActualSizes = new Dictionary<SelectionHelper, Size>();
            // Walks every cell (l, w) and each entry z in it. The loops stop on !=, so their
            // bounds must be reached exactly.
            for (var l = MenuItemHelper.UnregisterIcon(37503); l != nodeInstance.UnregisterIcon; l += MenuItemHelper.UnregisterIcon(37523))
            {
                for (var w = MenuItemHelper.UnregisterIcon(37507); w != nodeInstance.PrintPartition; w += MenuItemHelper.UnregisterIcon(37519))
                {
                    var cntLyr = nodeInstance.OrderOptions(l, w);
                    for (var z = MenuItemHelper.UnregisterIcon(37511); z != cntLyr; z += MenuItemHelper.UnregisterIcon(37515))
                    {
                        var reasonObject = nodeInstance.OrderTextFile(l, w, z);
                        // An id with no entry in addressToken falls back to
                        // ViewCollection.reasonLength as its label.
                        var reasonString = addressToken.ContainsKey(reasonObject.UncheckTextFile) ? addressToken[reasonObject.UncheckTextFile] : ViewCollection.reasonLength;
                        blockActualSizes.Add(reasonObject, blp.UnregisterIcon(reasonString));
                    }
                }
            }
            foreach (var reasonOthers in nodeInstance.UncheckTextFile)
            {
                var reasonString = addressToken.ContainsKey(reasonOthers.AddOutline) ? addressToken[reasonOthers.AddOutline] : ViewCollection.reasonLength;
                connectorActualSizes.Add(reasonOthers, blp.UnregisterIcon(reasonString));
            }
            // j is the working scale. It is scaled by scaleStep at the end of each level, and each
            // level reuses the sizes measured above.
            var j = size;
            for (var level = MenuItemHelper.UnregisterIcon(37527); level < StoreProvider.levelCount; level += MenuItemHelper.UnregisterIcon(37575))
            {
                // Labels marked at this level because of crowding, or, for blocks, because of the
                // timerMap match.
                var bsrhb = new HashSet<StoreFactory>();
                var csrhb = new HashSet<SelectionHelper>();
                for (var l = MenuItemHelper.UnregisterIcon(37531); l != nodeInstance.UnregisterIcon; l += MenuItemHelper.UnregisterIcon(37555))
                {
                    for (var w = MenuItemHelper.UnregisterIcon(37535); w != nodeInstance.PrintPartition; w += MenuItemHelper.UnregisterIcon(37551))
                    {
                        var cntLyr = nodeInstance.OrderOptions(l, w);
                        for (var z = MenuItemHelper.UnregisterIcon(37539); z != cntLyr; z += MenuItemHelper.UnregisterIcon(37547))
                        {
                            var reasonObject = nodeInstance.OrderTextFile(l, w, z);
                            var tsz = blockActualSizes[reasonObject];
                            // Labels whose measured height is below a looked-up threshold are
                            // never marked here.
                            if (tsz.Height >= MenuItemHelper.UnregisterIcon(37543))
                            {
                                var region = UnregisterIcon(reasonObject, null, j, tsz);
                                // Because of the short-circuit, the crowding test is skipped for a
                                // block whose OrderTextFile equals timerMap, and that block is
                                // always marked.
                                if (reasonObject.OrderTextFile == timerMap || UnregisterIcon(nodeInstance, region.Height, region, reasonObject))
                                {
                                    bsrhb.Add(reasonObject);
                                }
                            }
                        }
                    }
                }
                foreach (var item in nodeInstance.UncheckTextFile)
                {
                    var tsz = connectorActualSizes[item];
                    if (tsz.Height >= MenuItemHelper.UnregisterIcon(37559))
                    {
                        var region = UnregisterIcon(null, item, j, tsz);
                        // Connectors are tested against every block, with FormType.reasonLength
                        // passed as the block to leave out.
                        if (UnregisterIcon(nodeInstance, region.Height, region, FormType.reasonLength))
                        {
                            csrhb.Add(item);
                        }
                    }
                }
                var pref = new List<MenuManager>();
                // Each pair has a subject (block UnregisterIcon or connector PrintPartition), an
                // object (block HideResource or connector OrderOptions) and the values
                // OrderTextFile and CloseConfig.
                for (var k = MenuItemHelper.UnregisterIcon(37563); k != nodeInstance.ToggleTreeNode.Count; k += MenuItemHelper.UnregisterIcon(37571))
                {
                    var pair = nodeInstance.ToggleTreeNode[k];
                    // A pair is only considered when neither its subject nor its object was
                    // already marked by crowding.
                    if ((pair.UnregisterIcon == null || !bsrhb.Contains(pair.UnregisterIcon)) &&
                        (pair.PrintPartition == null || !csrhb.Contains(pair.PrintPartition)) &&
                        (pair.HideResource == null || !bsrhb.Contains(pair.HideResource)) &&
                        (pair.OrderOptions == null || !csrhb.Contains(pair.OrderOptions)))
                    {
                        var tszSubject = pair.UnregisterIcon != null ? blockActualSizes[pair.UnregisterIcon] : connectorActualSizes[pair.PrintPartition];
                        // A zero-width size on either side means the pair is never checked for
                        // overlap.
                        if (tszSubject.Width != 0)
                        {
                            var tszOjbect = pair.HideResource != null ? blockActualSizes[pair.HideResource] : connectorActualSizes[pair.OrderOptions];
                            if (tszOjbect.Width != 0)
                            {
                                var rgnSubject = UnregisterIcon(pair.UnregisterIcon, pair.PrintPartition, j, tszSubject);
                                var rgnOjbect = UnregisterIcon(pair.HideResource, pair.OrderOptions, j, tszOjbect);
                                // Only pairs whose rectangles overlap at the current scale go on
                                // to be ranked.
                                if (rgnSubject.IntersectsWith(rgnOjbect))
                                {
                                    {
                                        // When the comparer's result for subject against object is
                                        // above a looked-up bound, a BookmarkHelper with subject
                                        // and object swapped takes the pair's place. The side that
                                        // the later Sort compares is therefore chosen here.
                                        if (UnregisterIcon(pair.UnregisterIcon, pair.PrintPartition, pair.OrderTextFile, pair.HideResource, pair.OrderOptions, pair.CloseConfig) > MenuItemHelper.UnregisterIcon(37567))
                                        {
                                            pair = new BookmarkHelper { reasonLength = pair.HideResource, jm = pair.OrderOptions, jo = pair.CloseConfig, nodeInstance = pair.UnregisterIcon, jn = pair.PrintPartition, jp = pair.OrderTextFile };
                                        }
                                        pref.Add(pair);
                                    }
                                }
                            }
                        }
                    }
                }
                // Sort calls Compare, which orders the pairs by their subject side only.
                pref.Sort(this);
                // Starts from copies of the crowding sets, so the pair results are added on top of
                // them. For pairs (A, B) then (B, C), A is unmarked so B is marked. B, now marked,
                // is the subject of the next pair, so that pair is skipped and C stays unmarked.
                var nso = new HashSet<StoreFactory>(bsrhb);
                var cso = new HashSet<SelectionHelper>(csrhb);
                foreach (var pair in pref)
                {
                    // A pair whose subject is already marked is passed over, so its object stays
                    // as it is.
                    if ((pair.UnregisterIcon != null && nso.Contains(pair.UnregisterIcon)) ||
                        (pair.PrintPartition != null && cso.Contains(pair.PrintPartition)))
                    {
                        continue;
                    }
                    // The object side is marked: its block if one is set, otherwise its connector.
                    if (pair.HideResource != null)
                    {
                        if (!nso.Contains(pair.HideResource))
                        {
                            nso.Add(pair.HideResource);
                        }
                    }
                    else if (!cso.Contains(pair.OrderOptions))
                    {
                        cso.Add(pair.OrderOptions);
                    }
                }
                // Stores this level's scale with the final marked sets. Entries are added in the
                // order the levels run.
                result.PrintPartition(j, nso, cso);
                j *= scaleStep;
            }
            return result;
        }

        /// <summary>
        /// Places a label's rectangle in grid units. A non-null block supplies the anchor point and
        /// the two alignment fields; otherwise the connector supplies them. Dividing the measured
        /// size by the scale truncates to int, so a width of 120 at scale 2 gives 60.
        /// </summary>
        private Rectangle UnregisterIcon(StoreFactory reasonLength, SelectionHelper nodeInstance, float addressToken, Size timerMap)
        {
            int c_x, c_y;
            AspectList pos;
            ToolboxContext oos;
            if (reasonLength != null)
            {
                c_x = reasonLength.CloseConfig;
                c_y = reasonLength.Connect;
                pos = reasonLength.UpdateBookmark;
                oos = reasonLength.AddOutline;
            }
            else
            {
                c_x = nodeInstance.OrderTextFile;
                c_y = nodeInstance.CloseConfig;
                pos = nodeInstance.Connect;
                oos = nodeInstance.UpdateBookmark;
            }
            var width = (int)(timerMap.Width / addressToken);
            var height = (int)(timerMap.Height / addressToken);
            // With the default alignment, the anchor is the left edge. One looked-up alignment
            // shifts left by the width divided by a looked-up divisor, and any other value shifts
            // left by the full width. The vertical position below follows the same rule.
            var x = pos == default(AspectList) ? c_x : ((int)pos == MenuItemHelper.UnregisterIcon(37579) ? c_x - width / MenuItemHelper.UnregisterIcon(37583) : c_x - width);
            var y = oos == default(ToolboxContext) ? c_y : ((int)oos == MenuItemHelper.UnregisterIcon(37587) ? c_y - height / MenuItemHelper.UnregisterIcon(37591) : c_y - height);
            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Tells whether the rectangle lies near any block other than timerMap. Each block is shown
        /// as a square with a side of overlap, a share of the rectangle's height. Only the grid
        /// cells that the rectangle, grown by overlap, can reach are searched.
        /// </summary>
        private bool UnregisterIcon(NetworkContext reasonLength, int nodeInstance, Rectangle addressToken, StoreFactory timerMap)
        {
            var overlap = nodeInstance / MenuItemHelper.UnregisterIcon(37595);
            // Pixel edges become cell indices by integer division by the cell size HideResource,
            // clamped to the grid. For Left 250, overlap 10 and cell size 100, (250 - 10) / 100
            // gives cell 2.
            var l = Math.Max(MenuItemHelper.UnregisterIcon(37599), (addressToken.Left - overlap) / reasonLength.HideResource);
            var r = Math.Min(reasonLength.UnregisterIcon - MenuItemHelper.UnregisterIcon(37603), (addressToken.Right + overlap) / reasonLength.HideResource);
            var t = Math.Max(MenuItemHelper.UnregisterIcon(37607), (addressToken.Top - overlap) / reasonLength.HideResource);
            var b = Math.Min(reasonLength.PrintPartition - MenuItemHelper.UnregisterIcon(37611), (addressToken.Bottom + overlap) / reasonLength.HideResource);

            // The cell ranges are inclusive at both ends, unlike the != loops over each cell's
            // entries.
            for (var i = l; i <= r; i += MenuItemHelper.UnregisterIcon(37647))
            {
                for (var j = t; j <= b; j += MenuItemHelper.UnregisterIcon(37643))
                {
                    var n = reasonLength.OrderOptions(i, j);
                    for (var k = MenuItemHelper.UnregisterIcon(37615); k != n; k += MenuItemHelper.UnregisterIcon(37639))
                    {
                        var bsc = reasonLength.OrderTextFile(i, j, k);
                        if (bsc != timerMap)
                        {
                            var rect1 = new Rectangle((int)(bsc.HideResource - overlap * MenuItemHelper.arh(37619) + MenuItemHelper.arh(37623)), (int)(bsc.OrderOptions - overlap * MenuItemHelper.arh(37627) + MenuItemHelper.arh(37631)), overlap, overlap);
                            if (addressToken.IntersectsWith(rect1))
                            {
                                // The first square that intersects ends the search. Otherwise the
                                // looked-up result after the loops is returned.
                                return MenuItemHelper.UnregisterIcon(37635) != 0;
                            }
                        }
                    }
                }
            }
            return MenuItemHelper.UnregisterIcon(37651) != 0;
        }
    }

    /// <summary>
    /// Keeps scales and partitions in two parallel lists. PrintPartition appends to both, so index
    /// i of one always matches index i of the other.
    /// </summary>
    public sealed class SymbolEditor : ComponentContext
    {
        private List<float> reasonLength = new List<float>();
        private List<OutlineType> partitions = new List<OutlineType>();
        /// <summary>
        /// Returned while no level has been recorded yet.
        /// </summary>
        private OutlineType emptyPartition = new OutlineType();
        public SymbolEditor()
        {
        }

        /// <summary>
        /// Scans the recorded levels from a looked-up index near the end downward. It returns the
        /// partition of the first level whose recorded scale is below the given scale. When the
        /// scan ends without a match, the partition at a looked-up index is returned.
        /// </summary>
        public AssemblyManager UnregisterIcon(float reasonLength)
        {
            if (this.reasonLength.Count == 0)
            {
                return emptyPartition;
            }
            for (var i = this.reasonLength.Count - MenuItemHelper.UnregisterIcon(37667); i != MenuItemHelper.UnregisterIcon(37675); i -= MenuItemHelper.UnregisterIcon(37671))
            {
                if (reasonLength > this.reasonLength[i])
                {
                    return partitions[i];
                }
            }
            return partitions[MenuItemHelper.UnregisterIcon(37679)];
        }

        public void PrintPartition(float reasonLength, ICollection<StoreFactory> nodeInstance, ICollection<SelectionHelper> addressToken)
        {
            // Both appends must happen together to keep the two lists aligned.
            this.reasonLength.Add(reasonLength);
            partitions.Add(new OutlineType(nodeInstance, addressToken));
        }
    }

    /// <summary>
    /// One level's result: the marked blocks and the marked connectors.
    /// </summary>
    public sealed class OutlineType : AssemblyManager
    {
        private HashSet<StoreFactory> reasonLength;
        private HashSet<SelectionHelper> connectors;
        public OutlineType()
        {
            reasonLength = new HashSet<StoreFactory>();
            connectors = new HashSet<SelectionHelper>();
        }

        /// <summary>
        /// Copies both collections, so later changes to the caller's sets do not reach this level's
        /// result.
        /// </summary>
        public OutlineType(ICollection<StoreFactory> reasonLength, ICollection<SelectionHelper> nodeInstance)
        {
            this.reasonLength = new HashSet<StoreFactory>(reasonLength);
            connectors = new HashSet<SelectionHelper>(nodeInstance);
        }

        /// <summary>
        /// Turns set membership into 1 or 0 and compares it with a looked-up value.
        /// </summary>
        public bool UnregisterIcon(StoreFactory reasonLength)
        {
            return (this.reasonLength.Contains(reasonLength) ? 1 : 0) == MenuItemHelper.UnregisterIcon(37659);
        }

        public bool PrintPartition(SelectionHelper reasonLength)
        {
            // Same membership test for connectors, with its own looked-up value.
            return (connectors.Contains(reasonLength) ? 1 : 0) == MenuItemHelper.UnregisterIcon(37663);
        }
    }
}
