/*
 * Turns a charted data set into hit-testable geometry and maps pointer positions and drags back to
 * value windows. PcitureEditor requests data for a pair of integer keys. Its callback mirrors the
 * result into screenOptions. RebuildRegions then builds unprojected triangle regions and provider
 * markers from the layout factory, the current window and that data. BatchBuildProject projects
 * all of it through the selection and notifies listeners. The pointer handlers (art,
 * EditDirectory(int, int), EnableRegistry(int, int)) transform the touch, hit-test the regions and
 * return a Partition for the window to select, resize or pan to. Calibration on the segment
 * nearest the pointer writes valueScale, segmentAngle and pathSet, which ReduceAspect and
 * CloneWindow read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
    /// <summary>
    /// Holds only nested types; all state lives in PcitureEditor instances and the small result
    /// holders below.
    /// </summary>
    public class WindowQueue
    {
        /// <summary>
        /// Kind tag for regions and markers; the FindIndex predicates at the end of PcitureEditor
        /// pick regions by comparing it with DeploymentLayout.reasonLength or with a looked-up int.
        /// </summary>
        public enum DeploymentLayout
        {
            reasonLength,
            nodeInstance,
            addressToken
        }

        /// <summary>
        /// Read-only view of one hit-testable region: PrintPartition holds vertex positions,
        /// HideResource holds index triples into them, OrderOptions is the stack the region was
        /// built from, and OrderTextFile/CloseConfig are the smallest and largest entry values
        /// gathered for it.
        /// </summary>
        public interface DialogEditor
        {
            DeploymentLayout UnregisterIcon { get; }
            IReadOnlyList<PointF> PrintPartition { get; }
            IReadOnlyList<int> HideResource { get; }
            MemoryStack OrderOptions { get; }
            /// <summary>
            /// For per-item regions this is narrowed by RebuildRegions from a looked-up start
            /// value; the whole-layout region leaves it at the field default.
            /// </summary>
            float OrderTextFile { get; }
            float CloseConfig { get; }
        }

        /// <summary>
        /// Mutable DialogEditor used in two roles: RebuildRegions fills it with unprojected points
        /// for hit-testing, and BatchBuildProject makes a projected copy that shares the same
        /// indices list.
        /// </summary>
        private sealed class PackageResolver : DialogEditor
        {
            public DeploymentLayout reasonLength;
            public MemoryStack stack;
            public float minimum;
            public float nodeInstance;
            /// <summary>
            /// Points arrive in pairs, one pair (location and nodeInstance of a ViewEditor) per
            /// mapped value, forming a strip that indices cuts into triangles.
            /// </summary>
            public List<PointF> points = new List<PointF>();
            public List<int> indices = new List<int>();

            public DeploymentLayout UnregisterIcon
            {
                get { return reasonLength; }
            }

            public IReadOnlyList<PointF> PrintPartition
            {
                get { return points; }
            }

            public IReadOnlyList<int> HideResource
            {
                get { return indices; }
            }

            public MemoryStack OrderOptions
            {
                get { return stack; }
            }

            public float OrderTextFile
            {
                get { return minimum; }
            }

            public float CloseConfig
            {
                get { return nodeInstance; }
            }


            /// <summary>
            /// Point-in-triangle test over the region. Each index triple names one triangle, and
            /// the point counts as inside when its side flags for all three edges agree. An empty
            /// index list returns the first lookup result at once; otherwise the walk stops at the
            /// first containing triangle and falls through to the last lookup result when none
            /// contains it.
            /// </summary>
            public bool Connect(PointF reasonLength)
            {
                if (indices.Count == 0) {
                    return MenuItemHelper.UnregisterIcon(37863) != 0;
                }

                // Start and stride come from lookups; the loop ends only when nodeInstance equals
                // indices.Count exactly, so the stride has to land on the count.
                int nodeInstance = MenuItemHelper.UnregisterIcon(37867);
                while (nodeInstance != indices.Count) {
                    PointF addressToken = points[indices[nodeInstance]];
                    PointF timerMap = points[indices[nodeInstance + MenuItemHelper.UnregisterIcon(37871)]];
                    PointF pathSet = points[indices[nodeInstance + MenuItemHelper.UnregisterIcon(37875)]];
                    // Each edge yields one signed area that is turned into a flag. Since the test
                    // only asks that the three flags agree, all-set and all-clear both count as a
                    // hit, so a triangle matches whichever way its vertices run.
                    bool propStoreCache = Connect(reasonLength, addressToken, timerMap) < MenuItemHelper.arh(37879);
                    bool managerCollection = Connect(reasonLength, timerMap, pathSet) < MenuItemHelper.arh(37883);
                    bool syncObjectLength = Connect(reasonLength, pathSet, addressToken) < MenuItemHelper.arh(37887);
                    if (propStoreCache == managerCollection && managerCollection == syncObjectLength) {
                        return MenuItemHelper.UnregisterIcon(37891) != 0;
                    }

                    nodeInstance += MenuItemHelper.UnregisterIcon(37895);
                }

                return MenuItemHelper.UnregisterIcon(37899) != 0;
            }

            /// <summary>
            /// Twice the signed area of the triangle (reasonLength, nodeInstance, addressToken),
            /// that is the 2D cross product of reasonLength-addressToken and
            /// nodeInstance-addressToken. Example: (1,0), (0,1), (0,0) gives 1*1 - 0*0 = 1;
            /// swapping the first two points gives 0*0 - 1*1 = -1.
            /// </summary>
            private static float Connect(PointF reasonLength, PointF nodeInstance, PointF addressToken)
            {
                return (reasonLength.X - addressToken.X) * (nodeInstance.Y - addressToken.Y) -
                       (nodeInstance.X - addressToken.X) * (reasonLength.Y - addressToken.Y);
            }
        }

        /// <summary>
        /// Read-only view of a marker tied to one WindowProvider; HideResource holds the projected
        /// triangle vertices that BatchBuildProject lays along the provider's segment.
        /// </summary>
        public interface NodeSite
        {
            DeploymentLayout UnregisterIcon { get; }
            WindowProvider PrintPartition { get; }
            IReadOnlyList<PointF> HideResource { get; }
        }

        /// <summary>
        /// Marker implementation; RebuildRegions creates it with an empty point list, and
        /// BatchBuildProject clears and refills points on every projection.
        /// </summary>
        private sealed class PluginContext : NodeSite
        {
            public DeploymentLayout reasonLength;
            public WindowProvider provider;
            public List<PointF> points = new System.Collections.Generic.List<System.Drawing.PointF>();

            public DeploymentLayout UnregisterIcon
            {
                get { return reasonLength; }
            }

            public WindowProvider PrintPartition
            {
                get { return provider; }
            }

            public IReadOnlyList<PointF> HideResource
            {
                get { return points; }
            }
        }

        /// <summary>
        /// Holds the data received for a pair of keys, the current value window (range), the layout
        /// factory and the selection transform, and derives hit geometry and projected drawing data
        /// from them. Methods that change the keys, window, factory, selection or active flag end
        /// by rebuilding regions, reprojecting, or both. Projection ends by calling every
        /// registered NetworkList.
        /// </summary>
        public sealed class PcitureEditor : WindowConverter.DialogSite, WindowQueue.ConnectionList, WindowConverter.ActivityInvoker
        {
            /// <summary>
            /// Smallest span a narrowing drag in ReduceAspect may reach, and the base width that
            /// art scales to build a window around a single value.
            /// </summary>
            private static readonly float reasonLength = MenuItemHelper.arh(38535);
            /// <summary>
            /// Shortest segment length, measured between the first-rail points, that EnableRegistry
            /// accepts for dragging; this also keeps the later valueScale division away from very
            /// short lengths.
            /// </summary>
            private static readonly float nodeInstance = MenuItemHelper.arh(38539);

            /// <summary>
            /// Change callback; every registered one is invoked with this editor at the end of
            /// BatchBuildProject and of ClearState.
            /// </summary>
            public delegate void NetworkList(ConnectionList model);

            /// <summary>
            /// When false, RebuildRegions leaves regions and markers empty and OrderOptions hands
            /// out emptyOptions.
            /// </summary>
            private bool active;
            /// <summary>
            /// The two request keys; EnableRegistry() issues a request only when both meet their
            /// looked-up thresholds.
            /// </summary>
            private int firstKey;
            private int secondKey;
            /// <summary>
            /// Transform used throughout: CloseConfig maps a raw touch into the space of the
            /// unprojected geometry, OrderTextFile maps points into projected space, and
            /// HideResource scales lengths.
            /// </summary>
            private MenuSite.SelectionInfo selection;
            /// <summary>
            /// Current value window: UnregisterIcon is its key, PrintPartition the low end and
            /// HideResource the high end; gesture results are new OutlineInfo objects with the same
            /// key, not changes to range.
            /// </summary>
            private Partition range;
            private ComponentFactory factory;
            /// <summary>
            /// Handle of the current request; its UnregisterIcon holds the received DiskOptions
            /// once available, and several methods treat a null handle or a null result as no data.
            /// </summary>
            private DockingPaneTable<DiskOptions> pending;
            /// <summary>
            /// emptyOptions stays as constructed and is what OrderOptions returns while inactive;
            /// screenOptions is replaced by each data callback and by ClearState.
            /// </summary>
            private DiskOptions emptyOptions;
            private ReferenceService screenOptions;
            /// <summary>
            /// regions holds unprojected PackageResolvers for hit-testing; screenRegions holds
            /// their projected copies, rebuilt on each projection.
            /// </summary>
            private List<PackageResolver> regions;
            private List<PackageResolver> screenRegions;
            /// <summary>
            /// At most one marker per WindowProvider, since the dictionary is keyed by provider.
            /// </summary>
            private Dictionary<WindowProvider, NodeSite> markers;
            private List<NetworkList> listeners;

            /// <summary>
            /// Pointer state shared between calls. touchPoint is the last raw position and
            /// addressToken its transformed value. touchDelta and timerMap are the raw and
            /// transformed movement since the previous EnableRegistry(int, int). pathSet,
            /// segmentAngle and valueScale are the calibration written by
            /// ClosePlugin(NetworkManager, MemoryStack).
            /// </summary>
            private PointF touchPoint;
            private PointF touchDelta;
            private PointF addressToken;
            private PointF timerMap;
            private PointF pathSet;
            private double segmentAngle;
            private float valueScale;

            private string caption;

            /// <summary>
            /// Every field is set before the null check, so a null selection throws
            /// ArgumentNullException after base construction and field setup. No request is made
            /// here; requests only start from ClosePlugin(int, int).
            /// </summary>
            public PcitureEditor(int reasonLength, ContextInvoker nodeInstance, MenuSite.SelectionInfo addressToken)
                : base(reasonLength, nodeInstance)
            {
                active = MenuItemHelper.UnregisterIcon(38523) != 0;
                firstKey = MenuItemHelper.UnregisterIcon(38527);
                secondKey = MenuItemHelper.UnregisterIcon(38531);
                range = new OutlineInfo();
                factory = new IconAttribute();
                emptyOptions = new ReferenceService();
                screenOptions = new ReferenceService();
                regions = new System.Collections.Generic.List<PackageResolver>();
                screenRegions = new System.Collections.Generic.List<PackageResolver>();
                markers = new System.Collections.Generic.Dictionary<WindowProvider, NodeSite>();
                listeners = new System.Collections.Generic.List<NetworkList>();
                caption = "";
                if (addressToken == null)
                {
                    throw (new System.ArgumentNullException());
                }

                selection = addressToken;
            }

            /// <summary>
            /// Registers a change listener; duplicates are kept and each copy is called. Throws
            /// InvalidOperationException when b_ is true and ArgumentNullException for null.
            /// </summary>
            public void ClosePlugin(NetworkList reasonLength)
            {
                if (b_)
                {
                    throw (new System.InvalidOperationException());
                }

                if (reasonLength == null)
                {
                    throw (new System.ArgumentNullException());
                }

                listeners.Add(reasonLength);
            }


            /// <summary>
            /// Setting the current value does nothing. A change rebuilds regions, which empties
            /// them when switched off, and then reprojects; listeners are only notified if data has
            /// already arrived.
            /// </summary>
            public bool BatchBuildDrive
            {
                get { return active; }
                set
                {
                    if (active == value)
                    {
                        return;
                    }

                    active = value;
                    RebuildRegions();
                    BatchBuildProject();
                }
            }


            public DiskOptions OrderOptions
            {
                // Consumers see the projected mirror only while active; otherwise they get the
                // untouched empty instance.
                get { return (active) ? screenOptions : emptyOptions; }
            }


            public IReadOnlyList<DialogEditor> OrderTextFile
            {
                get { return screenRegions; }
            }


            public IReadOnlyDictionary<WindowProvider, NodeSite> CloseConfig
            {
                get { return markers; }
            }

            public string Connect
            {
                get { return caption; }
            }

            /// <summary>
            /// Switches to a new key pair; the same pair is ignored. ClearState runs before the
            /// keys are stored, so listeners first see the cleared state, and EnableRegistry then
            /// issues the request for the new pair.
            /// </summary>
            public void ClosePlugin(int reasonLength, int nodeInstance)
            {
                if (b_)
                {
                    throw (new System.InvalidOperationException());
                }

                if (firstKey == reasonLength && secondKey == nodeInstance)
                {
                    return;
                }

                ClearState();
                firstKey = reasonLength;
                secondKey = nodeInstance;
                EnableRegistry();
            }

            /// <summary>
            /// Replaces window, factory and caption in one step. A null factory falls back to a
            /// fresh IconAttribute and a null caption to an empty string, then geometry is rebuilt
            /// and reprojected.
            /// </summary>
            public void ClosePlugin(Partition reasonLength, ComponentFactory nodeInstance, string addressToken)
            {
                range = reasonLength;
                factory = ((nodeInstance == null) ? new IconAttribute() : nodeInstance);
                caption = ((addressToken != null) ? addressToken : "");
                RebuildRegions();
                BatchBuildProject();
            }

            /// <summary>
            /// The setter goes through EditDirectory(SelectionInfo), which validates and only
            /// reprojects, because the unprojected regions do not depend on the selection.
            /// </summary>
            public MenuSite.SelectionInfo Selection
            {
                get { return selection; }
                set { EditDirectory(value); }
            }

            /// <summary>
            /// Tap hit test that returns the window to select, or null. The transformed touch is
            /// checked against the regions through FindIndex with three predicate methods, and each
            /// result is compared with a looked-up sentinel. Depending on the outcome the method
            /// returns null, merges the items of the matched region into one span, or falls back to
            /// the nearest segment within a search radius.
            /// </summary>
            public Partition art(int reasonLength, int nodeInstance)
            {
                touchPoint.X = reasonLength;
                touchPoint.Y = nodeInstance;
                addressToken = selection.CloseConfig(touchPoint);
                // ClosePlugin(PackageResolver) matches regions of kind
                // DeploymentLayout.reasonLength whose triangles contain addressToken.
                int index = regions.FindIndex(ClosePlugin);
                if (index != MenuItemHelper.UnregisterIcon(37903))
                {
                    return null;
                }

                // EditDirectory(PackageResolver) is tried first, and
                // EnableRegistry(PackageResolver) only when it yields the sentinel; both compare
                // the region kind with a looked-up number.
                index = regions.FindIndex(EditDirectory);
                if (index == MenuItemHelper.UnregisterIcon(37907))
                {
                    index = regions.FindIndex(EnableRegistry);
                }

                TextFileContext locator = new TextFileContext();
                OutlineInfo result = new OutlineInfo();
                float bestDistance;
                NetworkManager bestSegment = FunctionInfo.reasonLength;
                FunctionService projection = new FunctionService();
                // Data comes from pending when there is a handle, otherwise from the static
                // ActivatorLoader.reasonLength; with neither there is nothing to measure against.
                DiskOptions diskOptions = ((pending == null) ? ActivatorLoader.reasonLength : pending.UnregisterIcon);
                if (diskOptions == null)
                {
                    return null;
                }

                if (index != MenuItemHelper.UnregisterIcon(37911))
                {
                    PackageResolver packageResolver = regions[index];
                    float low = packageResolver.OrderTextFile;
                    float high = packageResolver.CloseConfig;
                    // Working copy of the factory's item lists; matched items are removed so each
                    // one is merged at most once.
                    HashSet<MemoryList> remaining = new HashSet<MemoryList>(factory.PrintPartition);
                    bool merged;
                    // Repeats passes until one merges nothing. Each pass stops at its first merge
                    // with break, because removing from the HashSet inside foreach would make the
                    // enumerator throw on its next step; the next pass starts a fresh enumeration.
                    do
                    {
                        merged = MenuItemHelper.UnregisterIcon(37915) != 0;
                        foreach (MemoryList item in remaining)
                        {
                            // A candidate must agree with the region on the looked-up kind test,
                            // belong to the region's stack, and have enough entries to read a
                            // first and a last endpoint.
                            if (((int) item.PrintPartition == MenuItemHelper.UnregisterIcon(37919)) ==
                                ((int) packageResolver.UnregisterIcon == MenuItemHelper.UnregisterIcon(37923)) &&
                                item.UnregisterIcon == packageResolver.OrderOptions &&
                                item.HideResource.Count >= MenuItemHelper.UnregisterIcon(37927))
                            {
                                ProjectConverter endpoint = item.HideResource[MenuItemHelper.UnregisterIcon(37931)];
                                // The locator turns an endpoint into a value on the item's stack;
                                // both ends must convert, or the item is skipped in this pass.
                                if (locator.UnregisterIcon(endpoint.PrintPartition, endpoint.HideResource, item.UnregisterIcon))
                                {
                                    float startValue = locator.Value;
                                    endpoint = item.HideResource[item.HideResource.Count - MenuItemHelper.UnregisterIcon(37935)];
                                    if (locator.UnregisterIcon(endpoint.PrintPartition, endpoint.HideResource, item.UnregisterIcon))
                                    {
                                        float endValue = locator.Value;
                                        // Items chain end to start: an item starting at the span's
                                        // high end extends high, and one ending at its low end
                                        // extends low. Example with a tolerance above zero: span
                                        // 10..20 and an item running 20..35 make the span 10..35.
                                        if (Math.Abs(startValue - high) < MenuItemHelper.arh(37939))
                                        {
                                            high = endValue;
                                            remaining.Remove(item);
                                            merged = MenuItemHelper.UnregisterIcon(37943) != 0;
                                            break;
                                        }

                                        if (Math.Abs(endValue - low) < MenuItemHelper.arh(37947))
                                        {
                                            low = startValue;
                                            remaining.Remove(item);
                                            merged = MenuItemHelper.UnregisterIcon(37951) != 0;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    } while (merged);

                    // Spans no wider than the threshold give null. Otherwise the nearest segment
                    // of a table mapped to this region's stack is used to calibrate drags before
                    // the span is returned.
                    if (high - low > MenuItemHelper.arh(37955))
                    {
                        bestDistance = MenuItemHelper.arh(37959);
                        bestSegment = FunctionInfo.reasonLength;
                        foreach (OptionsTable table in diskOptions.PrintPartition)
                        {
                            if (factory.OrderOptions.ContainsKey(table.UnregisterIcon) &&
                                factory.OrderOptions[table.UnregisterIcon] == packageResolver.OrderOptions)
                            {
                                foreach (NetworkManager segment in table.OrderOptions)
                                {
                                    // Distance from the touch to the band between the segment's
                                    // two point rails, through the bisection overload.
                                    float distance = ClosePlugin(addressToken.X, addressToken.Y,
                                        segment.PrintPartition.HideResource.X, segment.PrintPartition.HideResource.Y,
                                        segment.HideResource.HideResource.X, segment.HideResource.HideResource.Y,
                                        segment.PrintPartition.OrderOptions.X, segment.PrintPartition.OrderOptions.Y,
                                        segment.HideResource.OrderOptions.X, segment.HideResource.OrderOptions.Y, projection);
                                    if (distance < bestDistance)
                                    {
                                        bestSegment = segment;
                                        bestDistance = distance;
                                    }
                                }
                            }
                        }

                        // If no segment was found or calibration fails (no stack entry matches an
                        // endpoint value), the merged span is discarded.
                        if (bestSegment == null || !ClosePlugin(bestSegment, packageResolver.OrderOptions))
                        {
                            return null;
                        }

                        result.reasonLength = packageResolver.OrderOptions.UnregisterIcon;
                        result.eg = low;
                        result.nodeInstance = high;
                        return result;
                    }

                    return null;
                }

                // Fallback path: only segments closer than this radius, scaled by
                // ProcessResolver.UnregisterIcon, are considered, and the closest one wins.
                float searchRadius = ProcessResolver.UnregisterIcon * MenuItemHelper.arh(37963);
                bestDistance = MenuItemHelper.arh(37967);
                bestSegment = FunctionInfo.reasonLength;
                float fraction = MenuItemHelper.arh(37971);
                foreach (OptionsTable table in diskOptions.PrintPartition)
                {
                    foreach (NetworkManager segment in table.OrderOptions)
                    {
                        float distance = ClosePlugin(addressToken.X, addressToken.Y,
                            segment.PrintPartition.HideResource.X, segment.PrintPartition.HideResource.Y,
                            segment.HideResource.HideResource.X, segment.HideResource.HideResource.Y,
                            segment.PrintPartition.OrderOptions.X, segment.PrintPartition.OrderOptions.Y,
                            segment.HideResource.OrderOptions.X, segment.HideResource.OrderOptions.Y, projection);
                        if (distance < searchRadius && distance < bestDistance)
                        {
                            bestSegment = segment;
                            bestDistance = distance;
                            // fraction is the bisection parameter clamped between two looked-up
                            // bounds and marks where along the segment the touch fell.
                            fraction = Math.Min(MenuItemHelper.arh(37975), Math.Max(MenuItemHelper.arh(37979), projection.parameter));
                        }
                    }
                }

                // Without factory.HideResource there is no per-key locator input, so the fallback
                // stops here.
                if (bestSegment == null || factory.HideResource == null)
                {
                    return null;
                }

                // The segment's start node key selects the stack, the locator input and the
                // result's key.
                int key = bestSegment.PrintPartition.UnregisterIcon.UnregisterIcon;
                if (!factory.OrderOptions.ContainsKey(key))
                {
                    return null;
                }

                MemoryStack stack = factory.OrderOptions[key];
                // Linear interpolation of the endpoint values. Example: start value 10, end value
                // 20, fraction 0.25 give 10 + 10 * 0.25 = 12.5.
                float value =
                    bestSegment.PrintPartition.PrintPartition +
                    (bestSegment.HideResource.PrintPartition - bestSegment.PrintPartition.PrintPartition) * fraction;
                // The locator converts that value on the key's entry; a failed conversion gives
                // null, and a successful one supplies the centre of the returned window.
                if (!locator.UnregisterIcon(factory.HideResource.UnregisterIcon[key], value, stack))
                {
                    return null;
                }

                // Calibration here also sets the scale and direction used by later drags.
                if (!ClosePlugin(bestSegment, stack))
                {
                    return null;
                }

                result.reasonLength = stack.UnregisterIcon;
                // The window is built around locator.Value, using the static base width scaled by
                // one looked-up factor on each side.
                result.eg = locator.Value - WindowQueue.PcitureEditor.reasonLength * MenuItemHelper.arh(37983);
                result.nodeInstance = locator.Value + WindowQueue.PcitureEditor.reasonLength * MenuItemHelper.arh(37987);
                return result;
            }

            /// <summary>
            /// Press test for the current window. It transforms the touch and needs received data.
            /// It returns null when the ReduceAspect(PackageResolver) search gives the sentinel,
            /// and otherwise a copy of range from which a drag can start.
            /// </summary>
            public Partition EditDirectory(int reasonLength, int nodeInstance)
            {
                touchPoint.X = reasonLength;
                touchPoint.Y = nodeInstance;
                addressToken = selection.CloseConfig(touchPoint);
                // Only pending is consulted here, not the ActivatorLoader fallback used by art and
                // EnableRegistry(int, int).
                if (((pending == null) ? null : pending.UnregisterIcon) == null)
                {
                    return null;
                }

                int index = regions.FindIndex(ReduceAspect);
                if (index == MenuItemHelper.UnregisterIcon(37991))
                {
                    return null;
                }

                // A fresh OutlineInfo, so callers can change the result without touching range.
                return new OutlineInfo
                {
                    reasonLength = range.UnregisterIcon,
                    eg = range.PrintPartition,
                    nodeInstance = range.HideResource
                };
            }

            /// <summary>
            /// Drag step. It stores the new touch, derives raw and transformed movement from the
            /// previous one, recalibrates on the nearest usable segment of the window's stack, then
            /// tries a span change (ReduceAspect) and falls back to a pan (CloneWindow). The first
            /// move after a press is measured from the position that art or EditDirectory(int, int)
            /// stored.
            /// </summary>
            public Partition EnableRegistry(int reasonLength, int nodeInstance)
            {
                PointF pointF = touchPoint;
                PointF pointF2 = addressToken;
                touchPoint.X = reasonLength;
                touchPoint.Y = nodeInstance;
                addressToken = Selection.CloseConfig(touchPoint);
                touchDelta.X = touchPoint.X - pointF.X;
                touchDelta.Y = touchPoint.Y - pointF.Y;
                timerMap.X = addressToken.X - pointF2.X;
                timerMap.Y = addressToken.Y - pointF2.Y;
                DiskOptions diskOptions = ((pending == null) ? ActivatorLoader.reasonLength : pending.UnregisterIcon);
                if (diskOptions == null)
                {
                    return (null);
                }

                NetworkManager networkManager = FunctionInfo.reasonLength;
                float bestDistance = MenuItemHelper.arh(37995);
                MemoryStack diskManager = ToolbarDictionary.reasonLength;
                foreach (OptionsTable item in diskOptions.PrintPartition)
                {
                    // Only tables whose stack the factory maps and whose stack carries the
                    // window's key are searched.
                    if (factory.OrderOptions.ContainsKey(item.UnregisterIcon))
                    {
                        MemoryStack memoryStack = factory.OrderOptions[item.UnregisterIcon];
                        if (memoryStack.UnregisterIcon == range.UnregisterIcon)
                        {
                            foreach (NetworkManager item2 in item.OrderOptions)
                            {
                                // Segments whose first-rail length is below the static
                                // nodeInstance threshold are skipped.
                                if (!(ClosePlugin(item2.HideResource.HideResource, item2.PrintPartition.HideResource) <
                                      WindowQueue.PcitureEditor.nodeInstance))
                                {
                                    // Plain point-to-segment distance on the first rail; passing
                                    // null skips filling the projection details.
                                    float distance = ClosePlugin(addressToken.X, addressToken.Y,
                                        item2.PrintPartition.HideResource.X, item2.PrintPartition.HideResource.Y,
                                        item2.HideResource.HideResource.X, item2.HideResource.HideResource.Y, null);
                                    if (distance < bestDistance)
                                    {
                                        diskManager = memoryStack;
                                        networkManager = item2;
                                        bestDistance = distance;
                                    }
                                }
                            }
                        }
                    }
                }

                // Without a segment and its stack, or when calibration fails, the drag yields no
                // window.
                if (networkManager == null || diskManager == null)
                {
                    return null;
                }

                if (!ClosePlugin(networkManager, diskManager))
                {
                    return null;
                }

                // ReduceAspect returns null unless the drag runs at one of its accepted angles to
                // the segment; CloneWindow then pans instead.
                Partition partition = ReduceAspect();
                if (partition == null)
                {
                    partition = CloneWindow();
                }

                return partition;
            }

            /// <summary>
            /// Rebuilds regions and markers from the current factory, window and data, then
            /// reprojects.
            /// </summary>
            public void EditDirectory()
            {
                RebuildRegions();
                BatchBuildProject();
            }

            /// <summary>
            /// Base hooks, overridden with no action.
            /// </summary>
            protected override void PrintPartition()
            {
            }

            protected override void UnregisterIcon()
            {
            }

            protected override void HideResource()
            {
            }

            /// <summary>
            /// Span-change gesture. It measures the transformed drag direction against
            /// segmentAngle, normalises it by a looked-up divisor with one wrap, and accepts it
            /// only within tolerance of two target values, returning null otherwise. The segment's
            /// own direction then picks whether the X or the Y part of the drag decides between
            /// widening and narrowing. The change is the raw drag length times valueScale.
            /// </summary>
            private Partition ReduceAspect()
            {
                double angle = Math.Atan2(timerMap.Y, timerMap.X) - segmentAngle;
                angle /= MenuItemHelper.ari(37999);
                if (angle < MenuItemHelper.ari(38007))
                {
                    angle += MenuItemHelper.ari(38015);
                }

                double tolerance = MenuItemHelper.ari(38023);
                if (angle > MenuItemHelper.ari(38031) - tolerance && angle < MenuItemHelper.ari(38039) + tolerance ||
                    angle > MenuItemHelper.ari(38047) - tolerance && angle < MenuItemHelper.ari(38055) + tolerance)
                {
                    // Raw drag length from touchDelta, turned into value units with valueScale
                    // below.
                    float distance = (float) Math.Sqrt(touchDelta.X * touchDelta.X + touchDelta.Y * touchDelta.Y);
                    // The segment direction is normalised the same way and sorted into one of two
                    // alignments, with a tolerance band around each boundary.
                    double direction = segmentAngle / MenuItemHelper.ari(38063);
                    if (direction < MenuItemHelper.ari(38071))
                    {
                        direction += MenuItemHelper.ari(38079);
                    }

                    double directionTolerance = MenuItemHelper.ari(38087);
                    int alignment;
                    if (direction < directionTolerance || direction > MenuItemHelper.ari(38095) - directionTolerance)
                    {
                        alignment = MenuItemHelper.UnregisterIcon(38123);
                    }
                    else if (direction > MenuItemHelper.ari(38103) - directionTolerance)
                    {
                        alignment = (direction < MenuItemHelper.ari(38111) + directionTolerance) ? 1 : 0;
                    }
                    else
                    {
                        alignment = MenuItemHelper.UnregisterIcon(38119);
                    }

                    // For alignment 0 the X part of the transformed drag decides, otherwise the Y
                    // part.
                    bool widen;
                    if (alignment == 0)
                    {
                        widen = timerMap.X > MenuItemHelper.arh(38127);
                    }
                    else
                    {
                        widen = timerMap.Y < MenuItemHelper.arh(38131);
                    }

                    float change = distance * valueScale;
                    OutlineInfo outlineInfo = new OutlineInfo();
                    outlineInfo.reasonLength = range.UnregisterIcon;
                    if (widen)
                    {
                        // Widening moves both ends outward by change, so the span grows by twice
                        // change. Example: 10..30 with change 5 becomes 5..35.
                        outlineInfo.eg = range.PrintPartition - change;
                        outlineInfo.nodeInstance = range.HideResource + change;
                    }
                    else
                    {
                        // Narrowing is limited so the span does not fall past the static minimum
                        // width; when the planned shrink would cross it, change is recomputed from
                        // the room left above that minimum.
                        if (range.HideResource - range.PrintPartition - MenuItemHelper.arh(38135) * change < reasonLength)
                        {
                            change = (range.HideResource - range.PrintPartition - reasonLength) * MenuItemHelper.arh(38139);
                        }

                        outlineInfo.eg = range.PrintPartition + change;
                        outlineInfo.nodeInstance = range.HideResource - change;
                    }

                    return outlineInfo;
                }

                return null;
            }

            /// <summary>
            /// Pan gesture. Both ends shift by the raw drag length times valueScale, and the shift
            /// is negated when the transformed drag's dot product with pathSet falls below a
            /// looked-up threshold. The shift is then clamped so the window stays between the first
            /// and last entry values of the factory's stack. Example: window 40..60, bounds 0..100,
            /// shift 50 would end at 110, so shift becomes 100 - 60 = 40 and the window is 80..100.
            /// </summary>
            private Partition CloneWindow()
            {
                float dot = timerMap.X * pathSet.X + timerMap.Y * pathSet.Y;
                float shift = (float) Math.Sqrt(touchDelta.X * touchDelta.X + touchDelta.Y * touchDelta.Y) * valueScale;
                if (dot < MenuItemHelper.arh(38143))
                {
                    shift = -shift;
                }

                OutlineInfo outlineInfo = new OutlineInfo
                {
                    reasonLength = range.UnregisterIcon
                };

                MemoryStack diskManager = factory.UnregisterIcon.UnregisterIcon;
                float first = diskManager.HideResource[MenuItemHelper.UnregisterIcon(38147)].HideResource;
                float last = diskManager.HideResource[diskManager.HideResource.Count - MenuItemHelper.UnregisterIcon(38151)].HideResource;

                // The low-end clamp runs first and the high-end clamp second, so for a window
                // wider than the bounds the high end wins.
                if (range.PrintPartition + shift < first)
                {
                    shift = first - range.PrintPartition;
                }

                if (range.HideResource + shift > last)
                {
                    shift = last - range.HideResource;
                }

                outlineInfo.eg = range.PrintPartition + shift;
                outlineInfo.nodeInstance = range.HideResource + shift;
                return outlineInfo;
            }

            /// <summary>
            /// Starts a request for the current key pair when both keys meet their thresholds,
            /// keeping the returned handle in pending and naming ClosePlugin(TreeNodeToken, ...) as
            /// the callback. Below the thresholds pending keeps its cleared value. Regions are
            /// rebuilt either way.
            /// </summary>
            private void EnableRegistry()
            {
                if (firstKey >= MenuItemHelper.UnregisterIcon(38155))
                {
                    if (secondKey >= MenuItemHelper.UnregisterIcon(38159))
                    {
                        EmulatorInvoker emulatorInvoker = new EmulatorInvoker();
                        emulatorInvoker.reasonLength = firstKey;
                        emulatorInvoker.nodeInstance = secondKey;
                        // The cast reaches the base type's ClosePlugin member, which this class's
                        // own ClosePlugin methods would otherwise hide.
                        pending = ((WindowConverter.DialogSite) this).ClosePlugin
                            .HideResource<TreeNodeToken, DiskOptions>().UnregisterIcon(emulatorInvoker,
                                new TextFileList<TreeNodeToken, DiskOptions>(ClosePlugin));
                    }
                }

                RebuildRegions();
                BatchBuildProject();
            }

            /// <summary>
            /// Data callback. It rebuilds screenOptions as a mirror of the received DiskOptions:
            /// one entry per table, device, node, segment, drive and provider, in source order and
            /// with placeholder values. BatchBuildProject later fills these by position, so the
            /// order here must follow the source lists. Nodes are recorded in a dictionary so that
            /// segments and providers can point at the mirrored NodeStack.
            /// </summary>
            private void ClosePlugin(TreeNodeToken reasonLength, DockingPaneTable<DiskOptions> nodeInstance)
            {
                // The data is read from the handle passed in, not from pending.
                DiskOptions unregisterIcon = nodeInstance.UnregisterIcon;
                screenOptions = new ReferenceService();
                // The dictionary is shared across all tables, so a segment may refer to a node
                // listed in an earlier table; a node not listed at all makes the indexer throw
                // KeyNotFoundException.
                Dictionary<TreeNodeTable, NodeStack> dictionary =
                    new Dictionary<TreeNodeTable, NodeStack>();

                using (IEnumerator<OptionsTable> enumerator = unregisterIcon.PrintPartition.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        OptionsTable current = enumerator.Current;
                        VectorProvider vectorProvider = new VectorProvider();
                        vectorProvider.nodeInstance = current.UnregisterIcon;
                        screenOptions.dl.Add(vectorProvider);
                        // The mirror is also stored by table key, next to the positional list.
                        screenOptions.reasonLength[vectorProvider.nodeInstance] = (OptionsTable) vectorProvider;
                        using (IEnumerator<DeviceConverter> enumerator2 = current.PrintPartition.GetEnumerator())
                        {
                            while (enumerator2.MoveNext())
                            {
                                // Placeholders only; BatchBuildProject writes their projected
                                // values.
                                vectorProvider.dp.Add(new SymbolTable());
                            }
                        }

                        using (IEnumerator<TreeNodeTable> enumerator3 = current.HideResource.GetEnumerator())
                        {
                            while (enumerator3.MoveNext())
                            {
                                TreeNodeTable current3 = enumerator3.Current;
                                NodeStack nodeStack = new NodeStack();
                                nodeStack.reasonLength = vectorProvider;
                                nodeStack.dv = current3.PrintPartition;
                                MethodInfo.UnregisterIcon(ref nodeStack.dw);
                                MethodInfo.UnregisterIcon(ref nodeStack.nodeInstance);
                                vectorProvider.dq.Add(nodeStack);
                                dictionary[current3] = nodeStack;
                            }
                        }

                        using (IEnumerator<NetworkManager> enumerator4 = current.OrderOptions.GetEnumerator())
                        {
                            while (enumerator4.MoveNext())
                            {
                                NetworkManager current4 = enumerator4.Current;
                                DiskManager diskManager = new DiskManager();
                                diskManager.reasonLength = vectorProvider;
                                diskManager.dz = dictionary[current4.PrintPartition];
                                diskManager.nodeInstance = dictionary[current4.HideResource];
                                vectorProvider.dr.Add(diskManager);
                            }
                        }
                    }
                }

                using (IEnumerator<Drive> enumerator5 = unregisterIcon.HideResource.GetEnumerator())
                {
                    while (enumerator5.MoveNext())
                    {
                        Drive current5 = enumerator5.Current;
                        ActivityToken activityToken = new ActivityToken();
                        activityToken.eb = current5.HideResource;
                        activityToken.ec = current5.OrderTextFile;
                        activityToken.ea = current5.PrintPartition;
                        screenOptions.dm.Add(activityToken);
                    }
                }

                using (IEnumerator<WindowProvider> enumerator6 = unregisterIcon.OrderOptions.GetEnumerator())
                {
                    while (enumerator6.MoveNext())
                    {
                        WindowProvider current6 = enumerator6.Current;
                        TreeNodeResolver treeNodeResolver = new TreeNodeResolver();
                        treeNodeResolver.reasonLength = dictionary[current6.UnregisterIcon];
                        treeNodeResolver.ed = current6.PrintPartition;
                        treeNodeResolver.ee = current6.HideResource;
                        treeNodeResolver.ef = current6.OrderOptions;
                        treeNodeResolver.nodeInstance = current6.OrderTextFile;
                        screenOptions.dn.Add(treeNodeResolver);
                    }
                }

                // Rebuilt after the new mirror is in place, so marker placement reads the new
                // provider list.
                RebuildRegions();
                BatchBuildProject();
            }

            /// <summary>
            /// Selection change: validates, swaps, then only reprojects, since region building does
            /// not use the selection.
            /// </summary>
            private void EditDirectory(MenuSite.SelectionInfo reasonLength)
            {
                if (b_)
                {
                    throw (new System.InvalidOperationException());
                }

                if (reasonLength == null)
                {
                    throw (new System.ArgumentNullException());
                }

                selection = reasonLength;
                BatchBuildProject();
            }

            /// <summary>
            /// Drops the current request by calling PrintPartition on the handle and replacing it
            /// with NodeHelper.reasonLength. It then resets the projected data and both region
            /// lists and notifies listeners; markers and range are left as they are.
            /// </summary>
            private void ClearState()
            {
                if (pending != null)
                {
                    pending.PrintPartition();
                    pending = NodeHelper.reasonLength;
                }

                screenOptions = new ReferenceService();
                regions.Clear();
                screenRegions.Clear();
                SelectSelection();
            }

            /// <summary>
            /// Calibrates drags on one segment. It finds the first stack entries whose key matches
            /// the segment's and whose values match its start and end values within tolerance. If
            /// either entry is missing it returns the failure lookup and leaves the calibration
            /// fields unchanged. Otherwise valueScale becomes value span per scaled length,
            /// segmentAngle the segment direction, and pathSet the direction vector turned toward
            /// the larger entry value.
            /// </summary>
            private bool ClosePlugin(NetworkManager reasonLength, MemoryStack nodeInstance)
            {
                if (reasonLength == null || nodeInstance == null)
                {
                    return MenuItemHelper.UnregisterIcon(38163) != 0;
                }

                ToolboxService toolboxService = DeviceProvider.reasonLength;
                int i = MenuItemHelper.UnregisterIcon(38167);
                // The null test in the condition stops the scan at the first matching entry.
                while (toolboxService == null && i != nodeInstance.HideResource.Count)
                {
                    ToolboxService toolboxService2 = nodeInstance.HideResource[i];
                    if (toolboxService2.PrintPartition.PrintPartition.UnregisterIcon ==
                        reasonLength.UnregisterIcon.UnregisterIcon &&
                        Math.Abs(reasonLength.PrintPartition.PrintPartition - toolboxService2.PrintPartition.HideResource) <
                        MenuItemHelper.arh(38171))
                    {
                        toolboxService = toolboxService2;
                    }

                    i += MenuItemHelper.UnregisterIcon(38175);
                }

                if (toolboxService == null)
                {
                    return MenuItemHelper.UnregisterIcon(38179) != 0;
                }

                ToolboxService toolboxService3 = DeviceProvider.reasonLength;
                int j = MenuItemHelper.UnregisterIcon(38183);
                while (toolboxService3 == null && j != nodeInstance.HideResource.Count)
                {
                    ToolboxService toolboxService4 = nodeInstance.HideResource[j];
                    if (toolboxService4.PrintPartition.PrintPartition.UnregisterIcon ==
                        reasonLength.UnregisterIcon.UnregisterIcon &&
                        Math.Abs(reasonLength.HideResource.PrintPartition - toolboxService4.PrintPartition.HideResource) <
                        MenuItemHelper.arh(38187))
                    {
                        toolboxService3 = toolboxService4;
                    }

                    j += MenuItemHelper.UnregisterIcon(38191);
                }

                if (toolboxService3 == null)
                {
                    return MenuItemHelper.UnregisterIcon(38195) != 0;
                }

                // Example: entry values 100 and 150 give a span of 50; a segment 25 units long
                // with selection.HideResource 2 has a scaled length of 50, so valueScale is 1
                // value unit per unit of raw drag.
                float valueSpan = Math.Abs(toolboxService3.HideResource - toolboxService.HideResource);
                float screenLength =
                    ClosePlugin(reasonLength.PrintPartition.HideResource, reasonLength.HideResource.HideResource) *
                    selection.HideResource;
                valueScale = valueSpan / screenLength;
                segmentAngle = Math.Atan2(reasonLength.HideResource.HideResource.Y - reasonLength.PrintPartition.HideResource.Y,
                    reasonLength.HideResource.HideResource.X - reasonLength.PrintPartition.HideResource.X);
                pathSet.X = reasonLength.HideResource.HideResource.X - reasonLength.PrintPartition.HideResource.X;
                pathSet.Y = reasonLength.HideResource.HideResource.Y - reasonLength.PrintPartition.HideResource.Y;
                // Flipping makes pathSet point toward the end with the larger value, which the
                // sign test in CloneWindow relies on.
                if (toolboxService.HideResource > toolboxService3.HideResource)
                {
                    pathSet.X = -pathSet.X;
                    pathSet.Y = -pathSet.Y;
                }

                return MenuItemHelper.UnregisterIcon(38199) != 0;
            }

            /// <summary>
            /// Euclidean distance between two points.
            /// </summary>
            private float ClosePlugin(PointF reasonLength, PointF nodeInstance)
            {
                float deltaX = reasonLength.X - nodeInstance.X;
                float deltaY = reasonLength.Y - nodeInstance.Y;
                return (float) Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
            }

            /// <summary>
            /// Maps a value on a keyed table to positions. It scans the pending data for the table
            /// with the given key and takes the first segment whose start and end values bracket
            /// the value, widened by looked-up margins. Both point pairs are interpolated by the
            /// same share and the table's weight is copied. Without a match only the flag and the
            /// return value are set, and the other fields keep what the previous call left, so
            /// callers read them only on success.
            /// </summary>
            private bool ClosePlugin(int reasonLength, float nodeInstance, ViewEditor addressToken)
            {
                if (pending != null)
                {
                    if (pending.UnregisterIcon != null)
                    {
                        using (IEnumerator<OptionsTable> enumerator = pending.UnregisterIcon.PrintPartition.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                OptionsTable current = enumerator.Current;
                                if (current.UnregisterIcon == reasonLength)
                                {
                                    using (IEnumerator<NetworkManager> enumerator2 = current.OrderOptions.GetEnumerator())
                                    {
                                        while (enumerator2.MoveNext())
                                        {
                                            NetworkManager current2 = enumerator2.Current;
                                            float start = current2.PrintPartition.PrintPartition;
                                            float end = current2.HideResource.PrintPartition;
                                            if (nodeInstance > start - MenuItemHelper.arh(38203) &&
                                                nodeInstance < end + MenuItemHelper.arh(38207))
                                            {
                                                // Example: segment values 10 to 20 and value 15 give
                                                // offset 5 over span 10, so each point lies halfway
                                                // between its two ends.
                                                float offset = nodeInstance - start;
                                                float span = end - start;
                                                addressToken.location = new PointF(
                                                    current2.PrintPartition.HideResource.X +
                                                    (current2.HideResource.HideResource.X -
                                                     current2.PrintPartition.HideResource.X) * offset / span,
                                                    current2.PrintPartition.HideResource.Y +
                                                    (current2.HideResource.HideResource.Y -
                                                     current2.PrintPartition.HideResource.Y) * offset / span);
                                                addressToken.nodeInstance = new PointF(
                                                    current2.PrintPartition.OrderOptions.X +
                                                    (current2.HideResource.OrderOptions.X -
                                                     current2.PrintPartition.OrderOptions.X) * offset / span,
                                                    current2.PrintPartition.OrderOptions.Y +
                                                    (current2.HideResource.OrderOptions.Y -
                                                     current2.PrintPartition.OrderOptions.Y) * offset / span);
                                                addressToken.weight = current.OrderTextFile;
                                                addressToken.reasonLength = MenuItemHelper.UnregisterIcon(38211) != 0;
                                                return MenuItemHelper.UnregisterIcon(38215) != 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                addressToken.reasonLength = MenuItemHelper.UnregisterIcon(38219) != 0;
                return MenuItemHelper.UnregisterIcon(38223) != 0;
            }

            /// <summary>
            /// Rebuilds unprojected hit geometry and markers; when inactive it only clears.
            /// Otherwise it builds one region from the factory's layout, then one region per item
            /// list with its value range. It marks providers whose values fall strictly inside the
            /// window, and finally marks remaining providers whose values fall inside a merged span
            /// of items of one projection kind.
            /// </summary>
            private void RebuildRegions()
            {
                regions.Clear();
                markers.Clear();
                if (!active)
                {
                    return;
                }

                // One region for the whole layout of the factory's main stack; each layout entry
                // that maps to a position adds a pair of points.
                PackageResolver packageResolver = new PackageResolver();
                packageResolver.reasonLength = (DeploymentLayout) MenuItemHelper.UnregisterIcon(38227);
                packageResolver.stack = factory.UnregisterIcon.UnregisterIcon;
                ViewEditor viewEditor = new ViewEditor();
                using (IEnumerator<NodeLayout> enumerator = factory.UnregisterIcon.PrintPartition.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        NodeLayout current = enumerator.Current;
                        if (!ClosePlugin(current.UnregisterIcon.UnregisterIcon, current.PrintPartition, viewEditor))
                        {
                            continue;
                        }

                        packageResolver.points.Add(viewEditor.location);
                        packageResolver.points.Add(viewEditor.nodeInstance);
                    }
                }

                // The triangle index loop runs only with enough points and stops when i equals the
                // count minus a looked-up amount, so the stride must reach that value exactly.
                if (packageResolver.points.Count > MenuItemHelper.UnregisterIcon(38231))
                {
                    int i = MenuItemHelper.UnregisterIcon(38235);
                    while (i != packageResolver.points.Count - MenuItemHelper.UnregisterIcon(38251))
                    {
                        // Each step adds one triple of point indices at looked-up offsets from i.
                        packageResolver.indices.Add(i);
                        packageResolver.indices.Add(i + MenuItemHelper.UnregisterIcon(38239));
                        packageResolver.indices.Add(i + MenuItemHelper.UnregisterIcon(38243));
                        i += MenuItemHelper.UnregisterIcon(38247);
                    }

                    regions.Add(packageResolver);
                }

                // Providers on the window's key are marked when either of their two values lies
                // strictly inside the window.
                foreach (WindowProvider current2 in screenOptions.dn)
                {
                    if (range.UnregisterIcon != current2.HideResource)
                    {
                        continue;
                    }

                    if (range.PrintPartition < current2.OrderOptions && range.HideResource > current2.OrderOptions ||
                        range.HideResource > current2.OrderTextFile && range.PrintPartition < current2.OrderTextFile)
                    {
                        PluginContext pluginContext = new PluginContext();
                        pluginContext.reasonLength = (DeploymentLayout) MenuItemHelper.UnregisterIcon(38255);
                        pluginContext.provider = current2;
                        markers[current2] = pluginContext;
                    }
                }

                using (IEnumerator<MemoryList> enumerator3 = factory.PrintPartition.GetEnumerator())
                {
                    while (enumerator3.MoveNext())
                    {
                        MemoryList current3 = enumerator3.Current;
                        PackageResolver packageResolver2 = new PackageResolver();
                        // The kind depends on whether the item's PrintPartition is zero.
                        packageResolver2.reasonLength = (DeploymentLayout) ((current3.PrintPartition == 0)
                            ? MenuItemHelper.UnregisterIcon(38263)
                            : MenuItemHelper.UnregisterIcon(38259));
                        packageResolver2.stack = current3.UnregisterIcon;
                        // Both bounds start from looked-up values; each entry that maps to a
                        // position narrows minimum and widens nodeInstance with its value.
                        packageResolver2.minimum = MenuItemHelper.arh(38267);
                        packageResolver2.nodeInstance = MenuItemHelper.arh(38271);
                        using (IEnumerator<ProjectConverter> enumerator4 = current3.HideResource.GetEnumerator())
                        {
                            while (enumerator4.MoveNext())
                            {
                                ProjectConverter current4 = enumerator4.Current;
                                if (ClosePlugin(current4.PrintPartition.UnregisterIcon, current4.HideResource,
                                        viewEditor))
                                {
                                    packageResolver2.points.Add(viewEditor.location);
                                    packageResolver2.points.Add(viewEditor.nodeInstance);
                                    packageResolver2.minimum = Math.Min(packageResolver2.minimum, current4.OrderOptions);
                                    packageResolver2.nodeInstance = Math.Max(packageResolver2.nodeInstance, current4.OrderOptions);
                                }
                            }
                        }

                        // Items with too few mapped points are skipped and add no region.
                        if (packageResolver2.points.Count <= MenuItemHelper.UnregisterIcon(38275))
                        {
                            continue;
                        }

                        int j = MenuItemHelper.UnregisterIcon(38279);
                        // Uses < here, unlike the whole-layout loop, so a stride that overshoots
                        // still ends the loop.
                        while (j < packageResolver2.points.Count - MenuItemHelper.UnregisterIcon(38295))
                        {
                            packageResolver2.indices.Add(j);
                            packageResolver2.indices.Add(j + MenuItemHelper.UnregisterIcon(38283));
                            packageResolver2.indices.Add(j + MenuItemHelper.UnregisterIcon(38287));
                            j += MenuItemHelper.UnregisterIcon(38291);
                        }

                        regions.Add(packageResolver2);
                    }
                }

                // Second marking pass for providers that still have no marker. For each projection
                // kind it collects the item spans on the provider's key, merges touching spans,
                // and marks the provider when one of its values lies strictly inside a merged
                // span.
                foreach (WindowProvider current5 in screenOptions.dn)
                {
                    // Enum values come from the type whose handle ReferenceList.UnregisterIcon
                    // returns, each converted with PcitureStack.UnregisterIcon.
                    foreach (object kindValue in Enum.GetValues(Type.GetTypeFromHandle(ReferenceList.UnregisterIcon())))
                    {
                        MelveRix.ProjectionKind current6 = PcitureStack.UnregisterIcon(kindValue);
                        // Once this provider has a marker, its remaining kinds are skipped.
                        if (markers.ContainsKey(current5))
                        {
                            continue;
                        }

                        List<OutlineInfo> list = new List<OutlineInfo>();
                        foreach (MemoryList item in factory.PrintPartition)
                        {
                            if (item.UnregisterIcon.UnregisterIcon != current5.HideResource ||
                                item.HideResource.Count == 0 || item.PrintPartition != current6)
                            {
                                continue;
                            }

                            // An item's span runs from the smaller to the larger of its first and
                            // last entry values, so entry order does not matter.
                            float low = Math.Min(item.HideResource[MenuItemHelper.UnregisterIcon(38299)].OrderOptions,
                                item.HideResource[item.HideResource.Count - MenuItemHelper.UnregisterIcon(38303)].OrderOptions);
                            float high = Math.Max(item.HideResource[MenuItemHelper.UnregisterIcon(38307)].OrderOptions,
                                item.HideResource[item.HideResource.Count - MenuItemHelper.UnregisterIcon(38311)].OrderOptions);
                            bool merged = MenuItemHelper.UnregisterIcon(38315) != 0;
                            // Every existing span that touches the new one is extended, since the
                            // loop does not stop at the first; a span that touches none starts a
                            // new entry. Example: existing 0..10 and item 10..20 give 0..20.
                            foreach (OutlineInfo item2 in list)
                            {
                                if (Math.Abs(item2.eg - high) < MenuItemHelper.arh(38319))
                                {
                                    merged = MenuItemHelper.UnregisterIcon(38323) != 0;
                                    item2.eg = low;
                                }
                                else if (Math.Abs(item2.nodeInstance - low) < MenuItemHelper.arh(38327))
                                {
                                    merged = MenuItemHelper.UnregisterIcon(38331) != 0;
                                    item2.nodeInstance = high;
                                }
                            }

                            if (!merged)
                            {
                                list.Add(new OutlineInfo
                                {
                                    reasonLength = item.UnregisterIcon.UnregisterIcon,
                                    eg = low,
                                    nodeInstance = high
                                });
                            }
                        }

                        foreach (OutlineInfo item3 in list)
                        {
                            // Same strict containment test as the window pass, applied to each
                            // merged span; the first hit marks the provider.
                            if (item3.PrintPartition < current5.OrderOptions && item3.HideResource > current5.OrderOptions ||
                                item3.HideResource > current5.OrderTextFile && item3.PrintPartition < current5.OrderTextFile)
                            {
                                PluginContext pluginContext2 = new PluginContext();
                                pluginContext2.reasonLength = (DeploymentLayout) ((current6 == 0)
                                    ? MenuItemHelper.UnregisterIcon(38339)
                                    : MenuItemHelper.UnregisterIcon(38335));
                                pluginContext2.provider = current5;
                                markers[current5] = pluginContext2;
                                break;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Projects received data and regions through the selection, returning without
            /// notifying when no data has arrived. Tables, devices, nodes and drives are written
            /// into screenOptions by position, relying on the callback's mirror matching the
            /// current data entry for entry. Region points are copied projected into screenRegions,
            /// and markers get a fresh chain of triangles along their provider's segment. Listeners
            /// are notified last.
            /// </summary>
            private void BatchBuildProject()
            {
                if (pending == null || pending.UnregisterIcon == null)
                {
                    return;
                }

                DiskOptions unregisterIcon = pending.UnregisterIcon;
                int i = MenuItemHelper.UnregisterIcon(38343);
                while (i != unregisterIcon.PrintPartition.Count)
                {
                    OptionsTable optionsTable = unregisterIcon.PrintPartition[i];
                    // dl[i] is the mirror the callback created for table i; dp[j] and dq[k] below
                    // pair with the table's devices and nodes the same way.
                    VectorProvider vectorProvider = screenOptions.dl[i];
                    int j = MenuItemHelper.UnregisterIcon(38347);
                    while (j != optionsTable.PrintPartition.Count)
                    {
                        DeviceConverter deviceConverter = optionsTable.PrintPartition[j];
                        SymbolTable symbolTable = vectorProvider.dp[j];
                        symbolTable.reasonLength = selection.OrderTextFile(deviceConverter.UnregisterIcon);
                        symbolTable.nodeInstance = selection.OrderTextFile(deviceConverter.PrintPartition);
                        // Points go through OrderTextFile, while lengths are multiplied by
                        // selection.HideResource.
                        symbolTable.du = deviceConverter.HideResource * selection.HideResource;
                        j += MenuItemHelper.UnregisterIcon(38351);
                    }

                    int k = MenuItemHelper.UnregisterIcon(38355);
                    while (k != optionsTable.HideResource.Count)
                    {
                        vectorProvider.dq[k].dw = selection.OrderTextFile(optionsTable.HideResource[k].HideResource);
                        vectorProvider.dq[k].nodeInstance = selection.OrderTextFile(optionsTable.HideResource[k].OrderOptions);
                        k += MenuItemHelper.UnregisterIcon(38359);
                    }

                    vectorProvider.ds = optionsTable.OrderTextFile;
                    vectorProvider.dt = optionsTable.CloseConfig;
                    i += MenuItemHelper.UnregisterIcon(38363);
                }

                int l = MenuItemHelper.UnregisterIcon(38367);
                while (l != unregisterIcon.HideResource.Count)
                {
                    Drive drive = unregisterIcon.HideResource[l];
                    ActivityToken activityToken = screenOptions.dm[l];
                    activityToken.reasonLength = selection.OrderTextFile(drive.UnregisterIcon);
                    activityToken.nodeInstance = drive.OrderOptions * selection.HideResource;
                    l += MenuItemHelper.UnregisterIcon(38371);
                }

                // screenRegions is rebuilt in full each time, so it matches regions one for one.
                screenRegions.Clear();
                using (List<PackageResolver>.Enumerator enumerator = regions.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        PackageResolver current = enumerator.Current;
                        PackageResolver packageResolver = new PackageResolver();
                        packageResolver.reasonLength = current.reasonLength;
                        packageResolver.stack = current.stack;
                        // The index list is shared with the source region, not copied; only the
                        // point positions change under projection, so the triples stay valid.
                        packageResolver.indices = current.indices;
                        packageResolver.minimum = current.minimum;
                        packageResolver.nodeInstance = current.nodeInstance;
                        using (List<PointF>.Enumerator enumerator2 = current.points.GetEnumerator())
                        {
                            while (enumerator2.MoveNext())
                            {
                                PointF current2 = enumerator2.Current;
                                packageResolver.points.Add(selection.OrderTextFile(current2));
                            }
                        }

                        screenRegions.Add(packageResolver);
                    }
                }

                using (Dictionary<WindowProvider, NodeSite>.ValueCollection.Enumerator enumerator3 =
                           markers.Values.GetEnumerator())
                {
                    while (enumerator3.MoveNext())
                    {
                        // The cast holds because RebuildRegions stores only PluginContext values
                        // in markers.
                        PluginContext pluginContext = (PluginContext) enumerator3.Current;
                        pluginContext.points.Clear();
                        PointF start = pluginContext.provider.UnregisterIcon.HideResource;
                        PointF end = pluginContext.provider.UnregisterIcon.OrderOptions;
                        PointF direction = new PointF(end.X - start.X, end.Y - start.Y);
                        float length = ClosePlugin(start, end);
                        float spacing = ProcessResolver.UnregisterIcon * MenuItemHelper.arh(38375);
                        // The triangle count is the segment length divided by a spacing scaled by
                        // ProcessResolver.UnregisterIcon, but at least a looked-up minimum.
                        // Example with spacing 10: a length of 45 gives 4 steps unless the minimum
                        // is larger.
                        int count = Math.Max((int) (length / spacing), MenuItemHelper.UnregisterIcon(38379));
                        float stepX = direction.X / count * MenuItemHelper.arh(38383);
                        float stepY = direction.Y / count * MenuItemHelper.arh(38387);
                        // The tip and shift offsets scale the provider's PrintPartition vector, so
                        // the chain is offset from the segment and each tip sticks out in that
                        // vector's direction.
                        float tipX = pluginContext.PrintPartition.PrintPartition.X * ProcessResolver.UnregisterIcon *
                                     MenuItemHelper.arh(38391);
                        float tipY = pluginContext.PrintPartition.PrintPartition.Y * ProcessResolver.UnregisterIcon *
                                     MenuItemHelper.arh(38395);
                        float shiftX = pluginContext.PrintPartition.PrintPartition.X * ProcessResolver.UnregisterIcon *
                                       MenuItemHelper.arh(38399);
                        float shiftY = pluginContext.PrintPartition.PrintPartition.Y * ProcessResolver.UnregisterIcon *
                                       MenuItemHelper.arh(38403);
                        PointF cursor = new PointF(start.X + shiftX, start.Y + shiftY);
                        // Each step adds one triangle (cursor, tip, next) and moves cursor to
                        // next, so the triangles follow one another along the segment.
                        for (int step = MenuItemHelper.UnregisterIcon(38407); step != count; step += MenuItemHelper.UnregisterIcon(38427))
                        {
                            PointF tip = new PointF(
                                cursor.X + MenuItemHelper.arh(38411) * stepX + tipX,
                                cursor.Y + MenuItemHelper.arh(38415) * stepY + tipY);
                            PointF next = new PointF(cursor.X + MenuItemHelper.arh(38419) * stepX,
                                cursor.Y + MenuItemHelper.arh(38423) * stepY);
                            pluginContext.points.Add(cursor);
                            pluginContext.points.Add(tip);
                            pluginContext.points.Add(next);
                            cursor = next;
                        }
                    }
                }

                // Listeners run only after every projected list has been written.
                SelectSelection();
            }

            /// <summary>
            /// Distance from point (reasonLength, nodeInstance) to the segment from (addressToken,
            /// timerMap) to (pathSet, propStoreCache). t = dot / squared length places the
            /// projection, and a t outside the two looked-up bounds snaps the nearest point to that
            /// endpoint. A near-zero length takes t from a lookup instead of dividing. Example:
            /// point (5,5) and segment (0,0)-(10,0) give t = 50/100 = 0.5, projection (5,0), and
            /// distance 5 if 0.5 lies between the bounds.
            /// </summary>
            private float ClosePlugin(float reasonLength, float nodeInstance, float addressToken, float timerMap,
                float pathSet, float propStoreCache, ProcessCollection managerCollection)
            {
                float toPointX = reasonLength - addressToken;
                float toPointY = nodeInstance - timerMap;
                float segmentX = pathSet - addressToken;
                float segmentY = propStoreCache - timerMap;
                float dot = toPointX * segmentX + toPointY * segmentY;
                float lengthSquared = segmentX * segmentX + segmentY * segmentY;
                float parameter;
                if (lengthSquared > MenuItemHelper.arh(38431))
                {
                    parameter = dot / lengthSquared;
                }
                else
                {
                    parameter = MenuItemHelper.arh(38435);
                }

                float projectedX = addressToken + parameter * segmentX;
                float projectedY = timerMap + parameter * segmentY;
                float nearestX;
                float nearestY;
                if (parameter < MenuItemHelper.arh(38439))
                {
                    nearestX = addressToken;
                    nearestY = timerMap;
                }
                else if (parameter > MenuItemHelper.arh(38443))
                {
                    nearestX = pathSet;
                    nearestY = propStoreCache;
                }
                else
                {
                    nearestX = projectedX;
                    nearestY = projectedY;
                }

                float diffX = reasonLength - nearestX;
                float diffY = nodeInstance - nearestY;
                float distance = (float) Math.Sqrt(diffX * diffX + diffY * diffY);
                // A given holder receives the distance, the clamped and unclamped points, and t.
                if (managerCollection != null)
                {
                    managerCollection.reasonLength = distance;
                    managerCollection.clamped = new PointF(nearestX, nearestY);
                    managerCollection.nodeInstance = new PointF(projectedX, projectedY);
                    managerCollection.parameter = parameter;
                }

                return distance;
            }

            /// <summary>
            /// Distance from a point to a band between two rails: at fraction f one point moves
            /// along the first rail and one along the second, and the touch is projected onto the
            /// segment joining them. Bisection raises the lower bound when the offset from that
            /// projection points along the first rail's direction, and lowers the upper bound
            /// otherwise. The reported distance is to the first rail's point at f, snapped to a
            /// rail end when f lies outside looked-up bounds.
            /// </summary>
            private float ClosePlugin(float reasonLength, float nodeInstance, float addressToken, float timerMap,
                float pathSet, float propStoreCache, float managerCollection, float syncObjectLength,
                float rootPropStore, float idPosition, FunctionService managerCount)
            {
                float firstDeltaX = pathSet - addressToken;
                float firstDeltaY = propStoreCache - timerMap;
                float secondDeltaX = rootPropStore - managerCollection;
                float secondDeltaY = idPosition - syncObjectLength;
                float lower = MenuItemHelper.arh(38447);
                float upper = MenuItemHelper.arh(38451);
                float fraction;
                float firstX;
                float firstY;
                float secondX;
                float secondY;
                // Reused for every bisection step; only its unclamped projection point is read.
                ProcessCollection projection = new ProcessCollection();
                while (true)
                {
                    // Midpoint of the current bracket, through a looked-up factor.
                    fraction = (upper + lower) * MenuItemHelper.arh(38455);
                    firstX = addressToken + fraction * firstDeltaX;
                    firstY = timerMap + fraction * firstDeltaY;
                    secondX = managerCollection + fraction * secondDeltaX;
                    secondY = syncObjectLength + fraction * secondDeltaY;
                    ClosePlugin(reasonLength, nodeInstance, firstX, firstY, secondX, secondY, projection);
                    float offsetX = reasonLength - projection.nodeInstance.X;
                    float offsetY = nodeInstance - projection.nodeInstance.Y;
                    // The loop ends when the bracket is narrower than a tolerance or the touch
                    // lies within tolerance of the projection on both axes.
                    if (upper - lower < MenuItemHelper.arh(38459))
                    {
                        break;
                    }

                    if (Math.Abs(offsetX) < MenuItemHelper.arh(38463) && Math.Abs(offsetY) < MenuItemHelper.arh(38467))
                    {
                        break;
                    }

                    if (offsetX * firstDeltaX + offsetY * firstDeltaY > MenuItemHelper.arh(38471))
                    {
                        lower = fraction;
                    }
                    else
                    {
                        upper = fraction;
                    }
                }

                float diffX;
                float diffY;
                if (fraction < MenuItemHelper.arh(38475))
                {
                    diffX = addressToken - reasonLength;
                    diffY = timerMap - nodeInstance;
                }
                else if (fraction > MenuItemHelper.arh(38479))
                {
                    diffX = pathSet - reasonLength;
                    diffY = propStoreCache - nodeInstance;
                }
                else
                {
                    diffX = firstX - reasonLength;
                    diffY = firstY - nodeInstance;
                }

                float distance = (float) Math.Sqrt(diffX * diffX + diffY * diffY);
                // The holder gets the unclamped f and the rail points at f, then the rail points
                // again after f is clamped between two looked-up bounds, which art uses as
                // fraction.
                if (managerCount != null)
                {
                    managerCount.reasonLength = distance;
                    managerCount.start = new PointF(firstX, firstY);
                    managerCount.nodeInstance = new PointF(secondX, secondY);
                    managerCount.parameter = fraction;
                    fraction = Math.Min(MenuItemHelper.arh(38483), fraction);
                    fraction = Math.Max(MenuItemHelper.arh(38487), fraction);
                    firstX = addressToken + fraction * firstDeltaX;
                    firstY = timerMap + fraction * firstDeltaY;
                    secondX = managerCollection + fraction * secondDeltaX;
                    secondY = syncObjectLength + fraction * secondDeltaY;
                    managerCount.addressToken = new PointF(firstX, firstY);
                    managerCount.timerMap = new PointF(secondX, secondY);
                }

                return distance;
            }

            /// <summary>
            /// Calls listeners in registration order. Count is re-read at each step, so a listener
            /// added during notification is also called in the same round.
            /// </summary>
            private void SelectSelection()
            {
                int index = MenuItemHelper.UnregisterIcon(38491);
                while (index != listeners.Count)
                {
                    listeners[index](this);
                    index += MenuItemHelper.UnregisterIcon(38495);
                }
            }

            /// <summary>
            /// FindIndex predicate: a region of kind DeploymentLayout.reasonLength matches when its
            /// triangles contain addressToken, and other kinds give a lookup result. It performs
            /// the same test as ReduceAspect(PackageResolver).
            /// </summary>
            private bool ClosePlugin(PackageResolver reasonLength)
            {
                if (reasonLength.UnregisterIcon == DeploymentLayout.reasonLength)
                {
                    return reasonLength.Connect(addressToken);
                }

                return MenuItemHelper.UnregisterIcon(38499) != 0;
            }

            /// <summary>
            /// Predicate comparing the region kind with a looked-up number before the containment
            /// test; art tries it before EnableRegistry(PackageResolver).
            /// </summary>
            private bool EditDirectory(PackageResolver reasonLength)
            {
                if ((int) reasonLength.UnregisterIcon == MenuItemHelper.UnregisterIcon(38503))
                {
                    return reasonLength.Connect(addressToken);
                }

                return MenuItemHelper.UnregisterIcon(38507) != 0;
            }

            /// <summary>
            /// Fallback predicate for art, comparing the region kind with another looked-up number.
            /// </summary>
            private bool EnableRegistry(PackageResolver reasonLength)
            {
                if ((int) reasonLength.UnregisterIcon == MenuItemHelper.UnregisterIcon(38511))
                {
                    return reasonLength.Connect(addressToken);
                }

                return MenuItemHelper.UnregisterIcon(38515) != 0;
            }

            /// <summary>
            /// Predicate used by EditDirectory(int, int) to decide whether a press lands in a
            /// matching region.
            /// </summary>
            private bool ReduceAspect(PackageResolver reasonLength)
            {
                if (reasonLength.UnregisterIcon == DeploymentLayout.reasonLength)
                {
                    return reasonLength.Connect(addressToken);
                }

                return MenuItemHelper.UnregisterIcon(38519) != 0;
            }
        }

        /// <summary>
        /// Consumer-facing view of the editor: projected data, projected regions, markers keyed by
        /// provider, and the caption.
        /// </summary>
        public interface ConnectionList : WindowConverter.ActivityInvoker
        {
            DiskOptions OrderOptions { get; }
            IReadOnlyList<WindowQueue.DialogEditor> OrderTextFile { get; }
            IReadOnlyDictionary<WindowProvider, WindowQueue.NodeSite> CloseConfig { get; }
            string Connect { get; }
        }

        /// <summary>
        /// Result holder for ClosePlugin(int, float, ViewEditor): a success flag, two interpolated
        /// points and the table's weight; RebuildRegions reuses one instance for every lookup.
        /// </summary>
        public sealed class ViewEditor
        {
            public bool reasonLength;
            public PointF location;
            public PointF nodeInstance;
            public float weight;
        }

        /// <summary>
        /// Output of the point-to-segment overload: distance, clamped nearest point, unclamped
        /// projection and parameter.
        /// </summary>
        private sealed class ProcessCollection
        {
            public float reasonLength;
            public PointF clamped;
            public PointF nodeInstance;
            public float parameter;
        }

        /// <summary>
        /// Output of the band search: distance, rail points at the raw parameter (start,
        /// nodeInstance), the raw parameter, and rail points after clamping (addressToken,
        /// timerMap).
        /// </summary>
        private sealed class FunctionService
        {
            public float reasonLength;
            public PointF start;
            public PointF nodeInstance;
            public float parameter;
            public PointF addressToken;
            public PointF timerMap;
        }
    }
}
