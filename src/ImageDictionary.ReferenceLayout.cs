/*
 * Turns tile data for one map key (map id, symmetry, detail level) into screen-space lists of
 * items, lines, areas and markers, reusing pooled objects between passes. Changing the key, the
 * layer set, IgnoreLayers or SaveStub runs ResetData then RequestTiles; OnTilesLoaded fills the
 * pools and requests labels, and OnLabelsLoaded stores them and builds the visibility filter.
 * These paths, view changes through ApplyView and the idle timer's OnIdleTick all end in
 * RebuildVisible, which re-projects everything through the view. ResetData and RebuildVisible
 * finish by calling every registered listener.
 */
namespace jaldezo {
    public partial class ImageDictionary {
        /// <summary>
        /// The three protected overrides are the DialogSite hooks, and only UnregisterIcon does
        /// work here. base.ClosePlugin supplies the typed request objects through which tile and
        /// label data are fetched, each request taking a callback that receives the result.
        /// </summary>
        public sealed class ReferenceLayout : WindowConverter.DialogSite, ImageDictionary.PageHelper, WindowConverter.ActivityInvoker {
            /// <summary>
            /// Added to NetworkLoader.arr() to set idleUntil; the constructor replaces its initial
            /// value with the delay argument, which also goes to idleTimer.
            /// </summary>
            private int idleDelay;
            /// <summary>
            /// mapId, symmetry and detailLevel together key the tile request, and ClosePlugin(int,
            /// Symmetry, int) skips all work when none of the three changes.
            /// </summary>
            private int mapId;
            private MelveRix.Symmetry symmetry;
            private int detailLevel;
            /// <summary>
            /// Handle of the tile request; its UnregisterIcon result is what RebuildVisible,
            /// TestDirectory and the hit test read as the current tiles, and RebuildVisible places
            /// nothing while that result is null.
            /// </summary>
            private DockingPaneTable<NetworkContext> tileRequest;
            /// <summary>
            /// Handle of the label request sent by OnTilesLoaded; TestDirectory reports loading
            /// whenever it is non-null, and a newer tile result calls PrintPartition on the
            /// previous one before replacing it.
            /// </summary>
            private DockingPaneTable<BitmapResolver> labelRequest;
            /// <summary>
            /// Layer set sent with each tile request and searched for a highlight layer when labels
            /// arrive; it starts as an empty BitmapDesigner so RequestTiles can read its count
            /// before any set is assigned.
            /// </summary>
            private ImageDictionary.MenuItemFactory layers;
            /// <summary>
            /// Maps between screen and model space: CloseConfig takes screen points and rectangles
            /// into model space, OrderTextFile takes model points to the screen, HideResource
            /// multiplies model sizes, and UnregisterIcon gives the screen size.
            /// </summary>
            private MenuSite.SelectionInfo view;
            /// <summary>
            /// One pooled EditorEditor per tile item, appended by OnTilesLoaded; RebuildVisible
            /// hands them out in turn through itemIndex and reloads each with RemoveActivity, so
            /// the items it places can never outnumber the pool.
            /// </summary>
            private System.Collections.Generic.List<EditorEditor> itemPool;
            /// <summary>
            /// Working list behind DisposeXmlFile, cleared at the start of every RebuildVisible and
            /// refilled with pooled entries, point items first and items with CopyNetwork after.
            /// </summary>
            private System.Collections.Generic.List<StoreFactory> visibleItems;
            private System.Collections.Generic.List<System.Collections.Generic.List<System.Drawing.Point>> paths;
            /// <summary>
            /// Label text by requested id, filled only by OnLabelsLoaded and exposed as
            /// BatchBuildImage; ResetData empties it.
            /// </summary>
            private System.Collections.Generic.Dictionary<int, string> labels;
            /// <summary>
            /// symbolSize and secondarySize are recomputed by every RebuildVisible from the view
            /// size and scale, and secondarySize is always symbolSize times secondarySizeFactor.
            /// </summary>
            private float symbolSize;
            private float secondarySize;
            /// <summary>
            /// Set from the tile result in OnTilesLoaded and not reset by ResetData;
            /// AllocateCommand multiplies it by the view scale.
            /// </summary>
            private int gridExtent;
            /// <summary>
            /// Each pool is appended to in OnTilesLoaded in the same order as its source list in
            /// the tiles, and RebuildVisible reads entry n for source n, so a pool's order must
            /// match that list.
            /// </summary>
            private System.Collections.Generic.List<IconHelper> areaPool;
            private System.Collections.Generic.List<IconHelper> visibleAreas;
            private System.Collections.Generic.List<ConnectionInfo> markerPool;
            private System.Collections.Generic.List<ConnectionInfo> visibleMarkers;
            private System.Collections.Generic.List<Toolbox> linePool;
            private System.Collections.Generic.List<Toolbox> visibleLines;
            /// <summary>
            /// Filter consulted per item and per line in RebuildVisible; OnLabelsLoaded replaces it
            /// with one built from the labels, and ResetData puts back a fresh SymbolEditor.
            /// </summary>
            private ComponentContext visibility;
            /// <summary>
            /// Read only by OnLabelsLoaded: when set, no highlight layer is looked for in the layer
            /// set.
            /// </summary>
            private bool ignoreLayers;
            /// <summary>
            /// Called in registration order by NotifyListeners; the same delegate added twice is
            /// called twice.
            /// </summary>
            private System.Collections.Generic.List<ImageDictionary.ReferenceLayout.ReferenceInvoker> listeners;
            /// <summary>
            /// Supplies the tile request's HideResource, the label query's three fields and the
            /// per-family text choice in OnLabelsLoaded.
            /// </summary>
            private ConnectionFactory settings;
            private NetworkLoader idleTimer;
            /// <summary>
            /// While set, RebuildVisible leaves out lines whose source UncheckTextFile is set and
            /// skips the area and marker passes; exposed as LoadServer.
            /// </summary>
            private bool interacting;
            /// <summary>
            /// Deadline compared with NetworkLoader.arr() in OnIdleTick; each ApplyView moves it
            /// forward.
            /// </summary>
            private long idleUntil;
            /// <summary>
            /// Tuning values read once from MenuItemHelper.arh: the view margin, the extent factor
            /// used by AllocateCommand and the filter, the symbol size factor and its clamp bounds,
            /// the secondary size factor and the marker size cap.
            /// </summary>
            private static readonly float viewMargin = MenuItemHelper.arh(47268);
            private static readonly float extentFactor = MenuItemHelper.arh(47272);
            private static readonly float symbolSizeFactor = MenuItemHelper.arh(47276);
            private static readonly float minSymbolSize = MenuItemHelper.arh(47280);
            private static readonly float maxSymbolSize = MenuItemHelper.arh(47284);
            private static readonly float secondarySizeFactor = MenuItemHelper.arh(47288);
            private static readonly float maxMarkerSize = MenuItemHelper.arh(47292);
            /// <summary>
            /// No tile request is sent here; one goes out only when a setter or ClosePlugin(int,
            /// Symmetry, int) calls RequestTiles. The timer's callback is OnIdleTick.
            /// </summary>
            public ReferenceLayout(int id, ContextInvoker contextInvoker, MenuSite.SelectionInfo selectionInfo, int delay) : base(id, contextInvoker) {
                idleDelay = MenuItemHelper.UnregisterIcon(47252);
                mapId = MenuItemHelper.UnregisterIcon(47256);
                detailLevel = MenuItemHelper.UnregisterIcon(47260);
                layers = new ImageDictionary.BitmapDesigner();
                itemPool = new System.Collections.Generic.List<EditorEditor>();
                visibleItems = new System.Collections.Generic.List<StoreFactory>();
                paths = new System.Collections.Generic.List<System.Collections.Generic.List<System.Drawing.Point>>();
                labels = new System.Collections.Generic.Dictionary<int, string>();
                areaPool = new System.Collections.Generic.List<IconHelper>();
                visibleAreas = new System.Collections.Generic.List<IconHelper>();
                markerPool = new System.Collections.Generic.List<ConnectionInfo>();
                visibleMarkers = new System.Collections.Generic.List<ConnectionInfo>();
                linePool = new System.Collections.Generic.List<Toolbox>();
                visibleLines = new System.Collections.Generic.List<Toolbox>();
                visibility = new SymbolEditor();
                listeners = new System.Collections.Generic.List<ImageDictionary.ReferenceLayout.ReferenceInvoker>();
                settings = new Dialog();
                interacting = MenuItemHelper.UnregisterIcon(47264) != 0;
                if (selectionInfo == null) {
                    throw new System.ArgumentNullException();
                }
                view = selectionInfo;
                // Overrides the default read a few steps earlier; the same delay is given to the
                // timer.
                idleDelay = delay;
                idleTimer = new NetworkLoader(delay, new NetworkLoader.AddinProvider(OnIdleTick));
            }
            /// <summary>
            /// Size stored on an item or line instead of its projected size when the filter rejects
            /// it or its sizes do not pass the thresholds.
            /// </summary>
            public static readonly int zm = MenuItemHelper.UnregisterIcon(47296);
            /// <summary>
            /// Registers a model-change listener, called on every later ResetData and
            /// RebuildVisible; nothing here removes one except the UnregisterIcon override, which
            /// clears them all.
            /// </summary>
            public void ClosePlugin(ImageDictionary.ReferenceLayout.ReferenceInvoker listener) {
                if (b_) {
                    throw new System.InvalidOperationException();
                }
                if (listener == null) {
                    throw new System.ArgumentNullException();
                }
                listeners.Add(listener);
            }
            /// <summary>
            /// Switches to a new map key. An unchanged key returns at once; otherwise ResetData
            /// notifies listeners with emptied lists, and RequestTiles sends the new request and
            /// notifies again after its rebuild.
            /// </summary>
            public void ClosePlugin(int newMapId, MelveRix.Symmetry newSymmetry, int newDetailLevel) {
                if (b_) {
                    throw new System.InvalidOperationException();
                }
                if (newMapId == mapId && newSymmetry == symmetry && newDetailLevel == detailLevel) {
                    return;
                }
                // Runs before RequestTiles so the old requests and pools are dropped before the
                // new request goes out; RequestTiles is only reached through this
                // reset-then-request pair, which keeps OnTilesLoaded appending to empty pools.
                ResetData();
                mapId = newMapId;
                symmetry = newSymmetry;
                detailLevel = newDetailLevel;
                RequestTiles();
            }
            /// <summary>
            /// Layer set used for tile requests. The setter compares by reference, so assigning a
            /// different but equal set still resets and reloads.
            /// </summary>
            public ImageDictionary.MenuItemFactory ConnectContext {
                get {
                    return layers;
                }
                set {
                    if (b_) {
                        throw new System.InvalidOperationException();
                    }
                    if (value == null) {
                        throw new System.ArgumentNullException();
                    }
                    if (value == layers) {
                        return;
                    }
                    ResetData();
                    layers = value;
                    RequestTiles();
                }
            }
            /// <summary>
            /// Write-only switch; changing it reloads tiles and labels, though only the
            /// highlight-layer search in OnLabelsLoaded reads it.
            /// </summary>
            public bool IgnoreLayers {
                set {
                    if (b_) {
                        throw new System.InvalidOperationException();
                    }
                    if (value == ignoreLayers) {
                        return;
                    }
                    ResetData();
                    ignoreLayers = value;
                    RequestTiles();
                }
            }
            /// <summary>
            /// Replaces the settings and always reloads, with no check for the same instance.
            /// </summary>
            public ConnectionFactory SaveStub {
                set {
                    if (b_) {
                        throw new System.InvalidOperationException();
                    }
                    if (value == null) {
                        throw new System.ArgumentNullException();
                    }
                    ResetData();
                    settings = value;
                    RequestTiles();
                }
            }
            /// <summary>
            /// The setter goes through ApplyView, so a null value throws and the idle deadline is
            /// moved.
            /// </summary>
            public MenuSite.SelectionInfo View {
                get {
                    return view;
                }
                set {
                    ApplyView(value);
                }
            }
            /// <summary>
            /// This and the other list getters return the live working lists, not copies; their
            /// contents change on the next rebuild or reset.
            /// </summary>
            public System.Collections.Generic.IReadOnlyList<StoreFactory> DisposeXmlFile {
                get {
                    return visibleItems;
                }
            }
            public System.Collections.Generic.IReadOnlyList<System.Collections.Generic.IReadOnlyList<System.Drawing.Point>> ClearAction {
                get {
                    return paths;
                }
            }
            public System.Collections.Generic.IDictionary<int, string> BatchBuildImage {
                get {
                    return labels;
                }
            }
            public float RemoveBitmap {
                get {
                    return symbolSize;
                }
            }
            public float HideWindow {
                get {
                    return secondarySize;
                }
            }
            /// <summary>
            /// Takes the smaller of the tile extent scaled to the view and a cap from
            /// ProcessResolver.PrintPartition and extentFactor, truncated to int. With gridExtent
            /// 10 and view.HideResource 2.5 the first term is 25, and a cap of 18.6 would make the
            /// result 18. gridExtent is 0 until the first tile result arrives.
            /// </summary>
            public int AllocateCommand {
                get {
                    return (int)System.Math.Min(gridExtent * view.HideResource, ProcessResolver.PrintPartition * extentFactor);
                }
            }
            public System.Collections.Generic.IReadOnlyList<DeviceCollection> CleanPackage {
                get {
                    return visibleAreas;
                }
            }
            public System.Collections.Generic.IReadOnlyList<MenuItemOptions> CopyOptions {
                get {
                    return visibleMarkers;
                }
            }
            public System.Collections.Generic.IReadOnlyList<SelectionHelper> UpdateDockingPane {
                get {
                    return visibleLines;
                }
            }
            /// <summary>
            /// Reports interacting, so readers can tell a reduced pass from a full one.
            /// </summary>
            public bool LoadServer {
                get {
                    return interacting;
                }
            }
            /// <summary>
            /// True while the tiles or their labels are still loading.
            /// </summary>
            public bool TestDirectory {
                // A tile request with no result yet, or any label request handle, counts as
                // loading; a null tileRequest alone does not.
                get {
                    return (tileRequest != null && tileRequest.UnregisterIcon == null) || labelRequest != null;
                }
            }
            /// <summary>
            /// Finds the tile region under a screen point: the point goes through view.CloseConfig
            /// into model space and is rounded to whole units, then the first entry in
            /// tiles.CloseConfig whose OrderOptions contains it is returned.
            /// </summary>
            public TemplateManager ClosePlugin(int screenX, int screenY) {
                System.Drawing.Point position = System.Drawing.Point.Round(view.CloseConfig(new System.Drawing.PointF(screenX, screenY)));
                // Without a tile request the fallback SymbolConverter.reasonLength is used; a null
                // result there, or a request still waiting, ends the search with null.
                NetworkContext tiles = tileRequest != null ? tileRequest.UnregisterIcon : SymbolConverter.reasonLength;
                if (tiles == null) {
                    return null;
                }
                for (int i = MenuItemHelper.UnregisterIcon(46888); i != tiles.CloseConfig.Count; i += MenuItemHelper.UnregisterIcon(46892)) {
                    if (tiles.CloseConfig[i].OrderOptions.Contains(position)) {
                        return tiles.CloseConfig[i];
                    }
                }
                return null;
            }
            /// <summary>
            /// Hit test against visibleItems in screen coordinates. Items without rectangles match
            /// when their position lies strictly inside the radius; items with rectangles match
            /// when any rectangle contains the point, edges included. Matches are sorted by
            /// UncheckTextFile ascending.
            /// </summary>
            public System.Collections.Generic.IReadOnlyList<StoreFactory> ClosePlugin(int hitX, int hitY, int radius) {
                if (visibleItems == null) {
                    return null;
                }
                System.Collections.Generic.List<StoreFactory> result = new System.Collections.Generic.List<StoreFactory>();
                // The squared radius avoids a square root: with radius 5 the limit is 25, so an
                // item offset by (3, 4) gives 9 + 16 = 25 and is not included, while one at (3, 3)
                // gives 18 and is.
                float radiusSquared = radius * radius;
                for (int i = MenuItemHelper.UnregisterIcon(46896); i != visibleItems.Count; i += MenuItemHelper.UnregisterIcon(46900)) {
                    StoreFactory item = visibleItems[i];
                    if (item.AllocateResource == null) {
                        if ((hitX - item.HideResource) * (hitX - item.HideResource) + (hitY - item.OrderOptions) * (hitY - item.OrderOptions) < radiusSquared) {
                            result.Add(item);
                        }
                    } else {
                        foreach (System.Drawing.RectangleF rectangle in item.AllocateResource) {
                            if (hitX >= rectangle.Left && hitX <= rectangle.Right && hitY >= rectangle.Top && hitY <= rectangle.Bottom) {
                                result.Add(item);
                                // Stops at the first containing rectangle so an item is added once
                                // however many of its rectangles hold the point.
                                break;
                            }
                        }
                    }
                }
                // List.Sort is not stable, so items with equal UncheckTextFile may come back in
                // any order.
                result.Sort((first, second) => first.UncheckTextFile.CompareTo(second.UncheckTextFile));
                return result;
            }
            /// <summary>
            /// Teardown: ResetData drops the requests and notifies listeners one last time before
            /// listeners.Clear, then the key, layers and view are reset and idleTimer gets the same
            /// PrintPartition call OnIdleTick makes.
            /// </summary>
            protected override void UnregisterIcon() {
                ResetData();
                mapId = MenuItemHelper.UnregisterIcon(46904);
                symmetry = (MelveRix.Symmetry)MenuItemHelper.UnregisterIcon(46908);
                detailLevel = MenuItemHelper.UnregisterIcon(46912);
                layers = null;
                view = null;
                idleTimer.PrintPartition();
                listeners.Clear();
            }
            protected override void PrintPartition() {
            }
            protected override void HideResource() {
            }
            /// <summary>
            /// Sends a tile request for the current key and layer options unless mapId holds the
            /// value it is tested against, then rebuilds either way; with no tile result that
            /// rebuild only clears the lists, recomputes the symbol sizes and notifies listeners.
            /// </summary>
            private void RequestTiles() {
                if (mapId != MenuItemHelper.UnregisterIcon(46916)) {
                    Line request = new Line();
                    request.reasonLength = mapId;
                    request.symmetry = symmetry;
                    request.nodeInstance = MenuItemHelper.UnregisterIcon(46920);
                    request.addressToken = detailLevel;
                    request.jx = settings.HideResource;
                    // Each layer's options go into request.jw in layer order.
                    for (int i = MenuItemHelper.UnregisterIcon(46924); i != layers.UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(46936)) {
                        ImageDictionary.QueueTable layer = layers.UnregisterIcon[i];
                        request.jw.Add(layer.UnregisterIcon);
                        // Later layers overwrite earlier ones, so the last layer whose style is
                        // non-zero and differs from the tested value sets nodeInstance to its
                        // index plus an offset; with none, the value set before the loop stays.
                        if (layer.PrintPartition != 0) {
                            if ((int)layer.PrintPartition != MenuItemHelper.UnregisterIcon(46928)) {
                                request.nodeInstance = i + MenuItemHelper.UnregisterIcon(46932);
                            }
                        }
                    }
                    // The handle is kept so ResetData can drop it; OnTilesLoaded receives the
                    // result.
                    tileRequest = base.ClosePlugin.HideResource<DeviceList, NetworkContext>().UnregisterIcon(request, new TextFileList<DeviceList, NetworkContext>(OnTilesLoaded));
                }
                RebuildVisible();
            }
            /// <summary>
            /// Each view change marks the model as interacting and pushes the idle deadline to now
            /// plus idleDelay. The timer is started only while idleTimer.IsActive is false.
            /// OnIdleTick does the full rebuild once the deadline passes.
            /// </summary>
            private void ApplyView(MenuSite.SelectionInfo value) {
                if (b_) {
                    throw new System.InvalidOperationException();
                }
                if (value == null) {
                    throw new System.ArgumentNullException();
                }
                view = value;
                interacting = MenuItemHelper.UnregisterIcon(46940) != 0;
                // The deadline moves on every call, so steady view changes keep postponing the
                // idle pass: with idleDelay 300, calls at arr() 1000 and 1200 push idleUntil from
                // 1300 to 1500.
                idleUntil = NetworkLoader.arr() + idleDelay;
                if (!idleTimer.IsActive) {
                    idleTimer.UnregisterIcon();
                }
                // This immediate pass uses the interacting value just set; OnIdleTick sets it
                // again and rebuilds once the deadline passes.
                RebuildVisible();
            }
            /// <summary>
            /// Drops everything tied to the current tiles: both requests, the labels, all pools and
            /// visible lists, and the filter, then notifies listeners. paths, the symbol sizes and
            /// gridExtent are left for RebuildVisible or the next tile result to overwrite.
            /// </summary>
            private void ResetData() {
                if (labelRequest != null) {
                    labelRequest.PrintPartition();
                    // PrintPartition is called on the old handle before it is replaced, here and
                    // for the tile request below.
                    labelRequest = PageTable.reasonLength;
                }
                labels.Clear();
                if (tileRequest != null) {
                    tileRequest.PrintPartition();
                    tileRequest = ContextStream.reasonLength;
                }
                // The pools are emptied because their order and size follow the old tiles;
                // OnTilesLoaded rebuilds them from the next result.
                itemPool.Clear();
                visibleItems.Clear();
                linePool.Clear();
                visibleLines.Clear();
                areaPool.Clear();
                visibleAreas.Clear();
                markerPool.Clear();
                visibleMarkers.Clear();
                // A fresh filter, so nothing built from the old labels applies to the new data.
                visibility = new SymbolEditor();
                NotifyListeners();
            }
            /// <summary>
            /// Rebuilds the visible lists from the current tiles and view. Point items come only
            /// from tiles overlapping the view bounds, items with CopyNetwork from every tile,
            /// lines from the whole line list, and areas and markers only when not interacting.
            /// Four running indices hand out pool entries, so each pass reuses the same objects.
            /// </summary>
            private void RebuildVisible() {
                visibleItems.Clear();
                paths.Clear();
                visibleAreas.Clear();
                visibleMarkers.Clear();
                visibleLines.Clear();
                // Screen rectangle of the view, starting viewMargin before the top-left corner,
                // mapped into model space to choose which tiles to scan.
                System.Drawing.RectangleF bounds = view.CloseConfig(new System.Drawing.RectangleF(-viewMargin, -viewMargin, view.UnregisterIcon.Width + viewMargin, view.UnregisterIcon.Height + viewMargin));
                // Symbol size scales with the smaller screen side and the ratio of
                // view.HideResource to view.OrderOptions, then is clamped to multiples of
                // ProcessResolver.UnregisterIcon: an 800 by 600 view with that ratio at 2 starts
                // from 1200 times symbolSizeFactor before clamping.
                symbolSize = symbolSizeFactor * System.Math.Min(view.UnregisterIcon.Width, view.UnregisterIcon.Height) * (view.HideResource / view.OrderOptions);
                symbolSize = System.Math.Max(symbolSize, ProcessResolver.UnregisterIcon * minSymbolSize);
                symbolSize = System.Math.Min(symbolSize, ProcessResolver.UnregisterIcon * maxSymbolSize);
                secondarySize = symbolSize * secondarySizeFactor;
                // Running indices into itemPool, linePool, areaPool and markerPool.
                int itemIndex = MenuItemHelper.UnregisterIcon(46944);
                int lineIndex = MenuItemHelper.UnregisterIcon(46948);
                int areaIndex = MenuItemHelper.UnregisterIcon(46952);
                int markerIndex = MenuItemHelper.UnregisterIcon(46956);
                // Without a tile result nothing is placed, and listeners get the empty lists.
                if (tileRequest != null) {
                    if (tileRequest.UnregisterIcon != null) {
                        NetworkContext tiles = tileRequest.UnregisterIcon;
                        // Filter for the current scale, asked once per item and per line below.
                        AssemblyManager filter = visibility.UnregisterIcon(view.HideResource);
                        // The tile range comes from the model bounds, truncated to int and then
                        // integer-divided by the tile size, then clamped to the grid: with tile
                        // size 100, a left edge at 250 gives column 2, and -30 gives 0 because
                        // integer division truncates toward zero.
                        int minColumn = System.Math.Max((int)bounds.Left / tiles.HideResource, MenuItemHelper.UnregisterIcon(46960));
                        int minRow = (int)bounds.Top / tiles.HideResource;
                        minRow = System.Math.Max(minRow, MenuItemHelper.UnregisterIcon(46964));
                        int maxColumn = (int)bounds.Right / tiles.HideResource;
                        maxColumn = System.Math.Min(maxColumn, tiles.UnregisterIcon - MenuItemHelper.UnregisterIcon(46968));
                        int maxRow = (int)bounds.Bottom / tiles.HideResource;
                        maxRow = System.Math.Min(maxRow, tiles.PrintPartition - MenuItemHelper.UnregisterIcon(46972));
                        // Columns and rows are inclusive at both ends.
                        for (int column = minColumn; column <= maxColumn; column += MenuItemHelper.UnregisterIcon(47000)) {
                            for (int row = minRow; row <= maxRow; row += MenuItemHelper.UnregisterIcon(46996)) {
                                // tiles.OrderOptions gives a cell's item count and
                                // tiles.OrderTextFile its k-th item.
                                for (int count = tiles.OrderOptions(column, row), k = MenuItemHelper.UnregisterIcon(46976); k != count; k += MenuItemHelper.UnregisterIcon(46992)) {
                                    StoreFactory item = tiles.OrderTextFile(column, row, k);
                                    // This pass handles only items without CopyNetwork; the
                                    // full-grid pass below handles the rest.
                                    if (item.CopyNetwork == null) {
                                        System.Drawing.PointF position = new System.Drawing.PointF(item.HideResource, item.OrderOptions);
                                        position = view.OrderTextFile(position);
                                        // itemIndex moves only when an entry is used, so pool
                                        // entries are not tied to particular tile items;
                                        // RemoveActivity loads this item into the entry.
                                        EditorEditor placed = itemPool[itemIndex];
                                        placed.RemoveActivity(item);
                                        // jy and jz are set after RemoveActivity, so readers see
                                        // the projected screen position.
                                        placed.jy = position.X;
                                        placed.jz = position.Y;
                                        // The projected size is kept only when the filter accepts
                                        // the item and both CloseConfig and Connect pass their
                                        // thresholds; otherwise both sizes get zm.
                                        if (filter.UnregisterIcon(item) && item.CloseConfig > MenuItemHelper.UnregisterIcon(46980) && item.Connect > MenuItemHelper.UnregisterIcon(46984)) {
                                            System.Drawing.PointF size = new System.Drawing.PointF(item.CloseConfig, (float)item.Connect);
                                            size = view.OrderTextFile(size);
                                            placed.timerMap = (int)size.X;
                                            placed.pathSet = (int)size.Y;
                                        } else {
                                            placed.timerMap = zm;
                                            placed.pathSet = zm;
                                        }
                                        visibleItems.Add(placed);
                                        itemIndex += MenuItemHelper.UnregisterIcon(46988);
                                    }
                                }
                            }
                        }
                        // Items with CopyNetwork are taken from every cell, not just those in
                        // view, and are placed after all point items.
                        for (int column = MenuItemHelper.UnregisterIcon(47004); column < tiles.UnregisterIcon; column += MenuItemHelper.UnregisterIcon(47052)) {
                            for (int row = MenuItemHelper.UnregisterIcon(47008); row < tiles.PrintPartition; row += MenuItemHelper.UnregisterIcon(47048)) {
                                for (int count = tiles.OrderOptions(column, row), k = MenuItemHelper.UnregisterIcon(47012); k != count; k += MenuItemHelper.UnregisterIcon(47044)) {
                                    StoreFactory item = tiles.OrderTextFile(column, row, k);
                                    if (item.CopyNetwork != null) {
                                        System.Drawing.PointF position = new System.Drawing.PointF(item.HideResource, item.OrderOptions);
                                        position = view.OrderTextFile(position);
                                        EditorEditor placed = itemPool[itemIndex];
                                        placed.RemoveActivity(item);
                                        placed.jy = position.X;
                                        placed.jz = position.Y;
                                        if (filter.UnregisterIcon(item) && item.CloseConfig > MenuItemHelper.UnregisterIcon(47016) && item.Connect > MenuItemHelper.UnregisterIcon(47020)) {
                                            System.Drawing.PointF size = new System.Drawing.PointF(item.CloseConfig, (float)item.Connect);
                                            size = view.OrderTextFile(size);
                                            placed.timerMap = (int)size.X;
                                            placed.pathSet = (int)size.Y;
                                        } else {
                                            placed.timerMap = zm;
                                            placed.pathSet = zm;
                                        }
                                        // Stroke points and rectangles are projected in place on
                                        // the pooled entry, after its position.
                                        foreach (NodeQueue path in placed.strokes) {
                                            for (int p = MenuItemHelper.UnregisterIcon(47024); p != path.points.Count; p += MenuItemHelper.UnregisterIcon(47028)) {
                                                path.points[p] = view.OrderTextFile(path.points[p]);
                                            }
                                        }
                                        for (int r = MenuItemHelper.UnregisterIcon(47032); r != placed.AllocateResource.Count; r += MenuItemHelper.UnregisterIcon(47036)) {
                                            placed.rectangles[r] = view.OrderTextFile(placed.rectangles[r]);
                                        }
                                        visibleItems.Add(placed);
                                        itemIndex += MenuItemHelper.UnregisterIcon(47040);
                                    }
                                }
                            }
                        }
                        // Lines: lineIndex advances for every source line, skipped ones included,
                        // so linePool entry n always pairs with line n.
                        for (int i = MenuItemHelper.UnregisterIcon(47056); i != tiles.UncheckTextFile.Count; i += MenuItemHelper.UnregisterIcon(47088)) {
                            SelectionHelper source = tiles.UncheckTextFile[i];
                            // While interacting, lines whose UncheckTextFile is set are left out
                            // of this pass.
                            if (!interacting || !source.UncheckTextFile) {
                                Toolbox line = linePool[lineIndex];
                                // The point list is reallocated only when missing or of a
                                // different length; otherwise the existing list is overwritten,
                                // avoiding an allocation on each pass.
                                if (line.reasonLength == null || line.reasonLength.Count != source.PrintPartition.Count) {
                                    line.reasonLength = new System.Collections.Generic.List<System.Drawing.PointF>(source.PrintPartition.Count);
                                    for (int j = MenuItemHelper.UnregisterIcon(47060); j != source.PrintPartition.Count; j += MenuItemHelper.UnregisterIcon(47064)) {
                                        System.Drawing.PointF point = default(System.Drawing.PointF);
                                        MethodInfo.UnregisterIcon(ref point);
                                        line.reasonLength.Add(point);
                                    }
                                }
                                // Each source point is copied, then projected to the screen.
                                for (int j = MenuItemHelper.UnregisterIcon(47068); j != source.PrintPartition.Count; j += MenuItemHelper.UnregisterIcon(47072)) {
                                    line.reasonLength[j] = source.PrintPartition[j];
                                    line.reasonLength[j] = view.OrderTextFile(line.reasonLength[j]);
                                }
                                // Same size rule as for items, using the filter's PrintPartition
                                // test for lines.
                                if (filter.PrintPartition(source) && source.OrderTextFile > MenuItemHelper.UnregisterIcon(47076) && source.CloseConfig > MenuItemHelper.UnregisterIcon(47080)) {
                                    System.Drawing.PointF size = new System.Drawing.PointF(source.OrderTextFile, (float)source.CloseConfig);
                                    size = view.OrderTextFile(size);
                                    line.nodeInstance = (int)size.X;
                                    line.addressToken = (int)size.Y;
                                } else {
                                    line.nodeInstance = zm;
                                    line.addressToken = zm;
                                }
                                visibleLines.Add(line);
                            }
                            lineIndex += MenuItemHelper.UnregisterIcon(47084);
                        }
                        // Areas and markers are built only outside interaction, so during
                        // interaction their lists stay empty.
                        if (!interacting) {
                            for (int i = MenuItemHelper.UnregisterIcon(47092); i != tiles.AddOutline.Count; i += MenuItemHelper.UnregisterIcon(47124)) {
                                DeviceCollection source = tiles.AddOutline[i];
                                IconHelper area = areaPool[areaIndex];
                                // area.reasonLength is the source value multiplied by the view
                                // scale.
                                area.reasonLength = source.UnregisterIcon * view.HideResource;
                                // As with lines, the point list is reused when its length still
                                // matches.
                                if (area.points == null || area.points.Count != source.HideResource.Count) {
                                    area.points = new System.Collections.Generic.List<System.Drawing.PointF>();
                                    for (int j = MenuItemHelper.UnregisterIcon(47096); j != tiles.AddOutline[i].HideResource.Count; j += MenuItemHelper.UnregisterIcon(47100)) {
                                        System.Drawing.PointF point = default(System.Drawing.PointF);
                                        MethodInfo.UnregisterIcon(ref point);
                                        area.points.Add(point);
                                    }
                                }
                                for (int j = MenuItemHelper.UnregisterIcon(47104); j != tiles.AddOutline[i].HideResource.Count; j += MenuItemHelper.UnregisterIcon(47116)) {
                                    System.Drawing.PointF point = source.HideResource[j];
                                    point = view.OrderTextFile(point);
                                    // Projected points are rounded to whole units and then offset;
                                    // Math.Round rounds halves to even by default, so 12.5 becomes
                                    // 12 and 13.5 becomes 14 before the offset.
                                    area.points[j] = new System.Drawing.PointF((float)System.Math.Round((double)point.X) + MenuItemHelper.arh(47108), (float)System.Math.Round((double)point.Y) + MenuItemHelper.arh(47112));
                                }
                                visibleAreas.Add(area);
                                areaIndex += MenuItemHelper.UnregisterIcon(47120);
                            }
                            for (int i = MenuItemHelper.UnregisterIcon(47128); i != tiles.FormatBitmap.Count; i += MenuItemHelper.UnregisterIcon(47136)) {
                                MenuItemOptions source = tiles.FormatBitmap[i];
                                // Marker n uses markerPool entry n, since markerIndex advances
                                // once per source marker.
                                ConnectionInfo marker = markerPool[markerIndex];
                                System.Drawing.PointF position = new System.Drawing.PointF(source.UnregisterIcon, source.PrintPartition);
                                position = view.OrderTextFile(position);
                                marker.reasonLength = position.X;
                                marker.nodeInstance = position.Y;
                                // Marker size is the scaled source size capped by maxMarkerSize
                                // times ProcessResolver.UnregisterIcon: a source size of 4 at
                                // scale 3 gives 12 unless the cap is lower.
                                marker.pathSet = System.Math.Min(source.OrderTextFile * view.HideResource, maxMarkerSize * ProcessResolver.UnregisterIcon);
                                visibleMarkers.Add(marker);
                                markerIndex += MenuItemHelper.UnregisterIcon(47132);
                            }
                        }
                    }
                }
                // Listeners are notified after every pass, including one that placed nothing.
                NotifyListeners();
            }
            /// <summary>
            /// Tile result callback: records the grid extent, fills every pool in source order,
            /// gathers the ids needing labels, sends the label query and rebuilds. The pools are
            /// appended to and start empty because every RequestTiles call is preceded by
            /// ResetData.
            /// </summary>
            private void OnTilesLoaded(DeviceList request, DockingPaneTable<NetworkContext> result) {
                gridExtent = result.UnregisterIcon.UpdateBookmark;
                // An earlier label request still held gets PrintPartition before the new one
                // replaces it.
                if (labelRequest != null) {
                    labelRequest.PrintPartition();
                }
                BookmarkInvoker labelIds = new BookmarkInvoker();
                NetworkContext tiles = result.UnregisterIcon;
                for (int column = MenuItemHelper.UnregisterIcon(47140); column != tiles.UnregisterIcon; column += MenuItemHelper.UnregisterIcon(47168)) {
                    for (int row = MenuItemHelper.UnregisterIcon(47144); row != tiles.PrintPartition; row += MenuItemHelper.UnregisterIcon(47164)) {
                        for (int count = tiles.OrderOptions(column, row), k = MenuItemHelper.UnregisterIcon(47148); k != count; k += MenuItemHelper.UnregisterIcon(47160)) {
                            StoreFactory item = tiles.OrderTextFile(column, row, k);
                            // An item's id is queued for labelling only when both CloseConfig and
                            // Connect reach their thresholds.
                            if (item.CloseConfig >= MenuItemHelper.UnregisterIcon(47152)) {
                                if (item.Connect >= MenuItemHelper.UnregisterIcon(47156)) {
                                    labelIds.reasonLength.Add(item.UncheckTextFile);
                                }
                            }
                            // Every item gets a pool entry, labelled or not, so itemPool holds one
                            // entry per tile item.
                            itemPool.Add(new EditorEditor());
                        }
                    }
                }
                // Lines queue their AddOutline id under the same rule, and each gets a Toolbox
                // copying its fixed attributes; RebuildVisible later adds points and sizes.
                foreach (SelectionHelper source in tiles.UncheckTextFile) {
                    if (source.OrderTextFile >= MenuItemHelper.UnregisterIcon(47172)) {
                        if (source.CloseConfig >= MenuItemHelper.UnregisterIcon(47176)) {
                            labelIds.reasonLength.Add(source.AddOutline);
                        }
                    }
                    Toolbox line = new Toolbox();
                    line.jf = source.HideResource;
                    line.timerMap = source.AddOutline;
                    line.jg = source.OrderOptions;
                    line.jh = source.Connect;
                    line.ji = source.UpdateBookmark;
                    line.jj = source.UncheckTextFile;
                    line.jk = source.FormatBitmap;
                    line.jl = source.TestDevice;
                    linePool.Add(line);
                }
                // One IconHelper per area and one ConnectionInfo per marker, holding the source
                // fields that do not depend on the view.
                foreach (DeviceCollection source in tiles.AddOutline) {
                    IconHelper area = new IconHelper();
                    area.jc = source.PrintPartition;
                    area.je = source.OrderOptions;
                    areaPool.Add(area);
                }
                foreach (MenuItemOptions source in tiles.FormatBitmap) {
                    ConnectionInfo marker = new ConnectionInfo();
                    marker.timerMap = source.HideResource;
                    marker.jq = source.OrderOptions;
                    marker.jr = source.CloseConfig;
                    markerPool.Add(marker);
                }
                // The label query carries the collected ids and three values from settings.
                ReferenceStack labelQuery = new ReferenceStack();
                labelQuery.reasonLength = labelIds;
                labelQuery.nk = settings.OrderTextFile;
                labelQuery.nodeInstance = settings.CloseConfig;
                labelQuery.addressToken = settings.Connect;
                labelRequest = base.ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(labelQuery, new TextFileList<PathQueue, BitmapResolver>(OnLabelsLoaded));
                // Rebuilds now so geometry is shown before labels arrive; OnLabelsLoaded rebuilds
                // again.
                RebuildVisible();
            }
            /// <summary>
            /// Label result callback: for each requested id it picks one of two texts from the
            /// result at the same index and stores it under that id, then drops the request handle,
            /// finds the highlight layer and builds a new visibility filter. Result entries must
            /// line up one-to-one with request.UnregisterIcon.UnregisterIcon, since both are
            /// indexed by i.
            /// </summary>
            private void OnLabelsLoaded(PathQueue request, DockingPaneTable<BitmapResolver> result) {
                labels.Clear();
                for (int i = MenuItemHelper.UnregisterIcon(47180); i != request.UnregisterIcon.UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(47216)) {
                    MelveRix.SolbenorFamilyId family = result.UnregisterIcon.UnregisterIcon[i].HideResource;
                    bool useAlternate = MenuItemHelper.UnregisterIcon(47184) != 0;
                    // Families are grouped by their offset from a base value: offset 0, offsets 4
                    // to 5, 6 to 8, 9 to 12 and 13 to 14 each read one entry of
                    // settings.OrderOptions, and any other offset, 1 to 3 included, takes a fixed
                    // default.
                    switch ((int)family - MenuItemHelper.UnregisterIcon(47188)) {
                    case 0:
                        useAlternate = settings.OrderOptions[(MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(47192)];
                        break;
                    case 4:
                    case 5:
                        useAlternate = settings.OrderOptions[(MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(47196)];
                        break;
                    case 6:
                    case 7:
                    case 8:
                        useAlternate = settings.OrderOptions[(MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(47200)];
                        break;
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        useAlternate = settings.OrderOptions[(MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(47204)];
                        break;
                    case 13:
                    case 14:
                        useAlternate = settings.OrderOptions[(MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(47208)];
                        break;
                    default:
                        useAlternate = MenuItemHelper.UnregisterIcon(47212) != 0;
                        break;
                    }
                    string label;
                    // When useAlternate is set the result's UnregisterIcon text is used; otherwise
                    // its PrintPartition text.
                    if (!useAlternate) {
                        label = result.UnregisterIcon.UnregisterIcon[i].PrintPartition;
                    } else {
                        label = result.UnregisterIcon.UnregisterIcon[i].UnregisterIcon;
                    }
                    // Indexer assignment, so a repeated id keeps the label of its last occurrence.
                    labels[request.UnregisterIcon.UnregisterIcon[i]] = label;
                }
                labelRequest.PrintPartition();
                labelRequest = PageTable.reasonLength;
                int highlightLayer = MenuItemHelper.UnregisterIcon(47220);
                // The search is skipped when IgnoreLayers is set; the loop condition re-checks
                // highlightLayer each step, so once it stops matching the tested value the first
                // matching layer's index stands.
                if (!ignoreLayers) {
                    for (int i = MenuItemHelper.UnregisterIcon(47224); highlightLayer == MenuItemHelper.UnregisterIcon(47236) && i != layers.UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(47232)) {
                        if ((int)layers.UnregisterIcon[i].PrintPartition == MenuItemHelper.UnregisterIcon(47228)) {
                            highlightLayer = i;
                        }
                    }
                }
                // The new filter uses the detail level, the same extent cap as AllocateCommand,
                // the current tiles, the labels and the highlight layer; the rebuild that follows
                // applies it.
                StoreProvider provider = new StoreProvider(detailLevel);
                visibility = provider.UnregisterIcon((int)(ProcessResolver.PrintPartition * extentFactor), tileRequest.UnregisterIcon, labels, highlightLayer);
                RebuildVisible();
            }
            /// <summary>
            /// Timer callback; the tick argument is ignored. It acts only once arr() is strictly
            /// past idleUntil: with idleUntil 1500, a tick at 1500 does nothing, while one at 1501
            /// calls PrintPartition on the timer, updates interacting and rebuilds.
            /// </summary>
            private void OnIdleTick(int tick) {
                if (NetworkLoader.arr() > idleUntil) {
                    idleTimer.PrintPartition();
                    interacting = MenuItemHelper.UnregisterIcon(47240) != 0;
                    RebuildVisible();
                }
            }
            /// <summary>
            /// Calls listeners in registration order, passing this model; the count is re-read each
            /// step.
            /// </summary>
            private void NotifyListeners() {
                for (int i = MenuItemHelper.UnregisterIcon(47244); i != listeners.Count; i += MenuItemHelper.UnregisterIcon(47248)) {
                    listeners[i](this);
                }
            }
            /// <summary>
            /// Listener signature; the argument is the ReferenceLayout itself, seen through
            /// PageHelper.
            /// </summary>
            public delegate void ReferenceInvoker(ImageDictionary.PageHelper model);
        }
    }
}
