/*
 * Keeps a list of square items built from the entries of a FileOptions, lays them out inside a
 * view size using a pair of size tables, and reports each layout or clear to registered listeners.
 * Setting ConnectActivity clears and rebuilds the items and then runs the layout, while setting
 * ViewSize only reruns the layout. A layout picks one size step for all items, places each item,
 * and calls every listener with the service as its DiskProvider model. Callers can then hit-test a
 * point or find an item by its entry's Connect value. Mutating calls throw
 * InvalidOperationException while b_ is set.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public class ComponentStack
    {
        public ComponentStack()
        {
        }

        /// <summary>
        /// Two parallel size tables read at the same index: the layout picks one index and uses
        /// outerSizes there as every item's side and innerSizes as its inner square's side, so
        /// innerSizes must be at least as long as any index the layout can reach.
        /// </summary>
        public sealed class DeploymentSite
        {
            public int[] outerSizes;
            public int[] innerSizes;
        }

        /// <summary>
        /// Owns the items, the current options, the view size and the listeners; items are filled
        /// only by the options setter and repositioned only by the parameterless ClosePlugin, which
        /// ends by notifying listeners.
        /// </summary>
        public sealed class MenuItemService : WindowConverter.DialogSite, ComponentStack.DiskProvider
        {
            private List<PcitureDictionary> items = new List<PcitureDictionary>();
            private System.Drawing.Size viewSize;
            private int level;
            private ComponentStack.DeploymentSite site;
            private int nodeInstance;
            private List<MenuItemService.AssemblyDesigner> listeners = new List<MenuItemService.AssemblyDesigner>();
            /// <summary>
            /// Fixed in the constructor; when true, each rebuild appends one item after the
            /// options' entries.
            /// </summary>
            private bool showExtra;
            private FileOptions options;

            public MenuItemService(int id, ContextInvoker container, object addressToken, ComponentStack.DeploymentSite sizeTables, int pathSet) : base(id, container)
            {
                this.site = sizeTables;
                this.nodeInstance = pathSet;
                // Decided once, by whether ViewInvoker.UnregisterIcon on addressToken equals the
                // second value passed into it; later option changes never revisit it.
                showExtra = ViewInvoker.UnregisterIcon(addressToken, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance));
            }

            /// <summary>
            /// List.Add does not check for duplicates, so a delegate added twice runs twice per
            /// notification; listeners stay until the UnregisterIcon override clears them.
            /// </summary>
            public void ClosePlugin(MenuItemService.AssemblyDesigner listener)
            {
                if (b_)
                {
                    throw new System.InvalidOperationException();
                }
                if (listener == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.listeners.Add(listener);
            }

            /// <summary>
            /// Returns the live item list rather than a copy, so a caller holding it sees the items
            /// change on each rebuild.
            /// </summary>
            public IReadOnlyList<Command> RegisterSolution
            {
                get
                {
                    return this.items;
                }
            }

            public FileOptions ConnectActivity
            {
                get
                {
                    return this.options;
                }
                // Assigning the same reference is ignored, so changes made inside the current
                // options object are not picked up by reassigning it.
                set
                {
                    if (value != this.options)
                    {
                        ClosePlugin(value);
                    }
                }
            }

            public System.Drawing.Size ViewSize
            {
                get
                {
                    return this.viewSize;
                }
                // Unlike the other setters there is no equality check: every assignment, even of
                // the current size, reruns the layout and notifies listeners.
                set
                {
                    EditDirectory(value);
                }
            }

            public int RebuildPartition
            {
                get
                {
                    return this.level;
                }
                // Stores the level without relayout or notification.
                set
                {
                    if (value != this.level)
                    {
                        ClosePlugin(value);
                    }
                }
            }

            /// <summary>
            /// Returns the first item in list order whose outer bounds contain the point, or null.
            /// Rectangle.Contains includes the left and top edges but not the right and bottom, so
            /// a point at X + Width is outside.
            /// </summary>
            public Command ClosePlugin(int x, int y)
            {
                int index = MenuItemHelper.UnregisterIcon(50216);
                while (index != this.items.Count)
                {
                    PcitureDictionary item = this.items[index];
                    if (item.bounds.Contains(x, y))
                    {
                        return item;
                    }
                    index += MenuItemHelper.UnregisterIcon(50220);
                }
                return null;
            }

            /// <summary>
            /// Finds the first item whose entry's Connect equals direction under ==; items with a
            /// null entry are skipped, and null is returned when nothing matches.
            /// </summary>
            public Command ClosePlugin(XmlFileConverter direction)
            {
                int index = MenuItemHelper.UnregisterIcon(50224);
                while (index != this.items.Count)
                {
                    PcitureDictionary item = this.items[index];
                    if (item.entry != null)
                    {
                        if (item.entry.Connect == direction)
                        {
                            return item;
                        }
                    }
                    index += MenuItemHelper.UnregisterIcon(50228);
                }
                return null;
            }

            /// <summary>
            /// Mutable record behind each Command; only MenuItemService writes its fields, and
            /// callers see it through the read-only interface.
            /// </summary>
            private class PcitureDictionary : Command
            {
                public ConditionLoader entry;
                public System.Drawing.Rectangle bounds;
                public System.Drawing.Rectangle innerBounds;
                public int sizeIndex;
                public bool isExtra;

                public ConditionLoader UnregisterIcon
                {
                    get
                    {
                        return this.entry;
                    }
                }

                public System.Drawing.Rectangle PrintPartition
                {
                    get
                    {
                        return this.bounds;
                    }
                }

                public System.Drawing.Rectangle HideResource
                {
                    get
                    {
                        return this.innerBounds;
                    }
                }

                public int OrderOptions
                {
                    get
                    {
                        return this.sizeIndex;
                    }
                }

                public bool OrderTextFile
                {
                    get
                    {
                        return this.isExtra;
                    }
                }
            }

            /// <summary>
            /// Clearing runs first so listeners get one last notification with an empty list before
            /// the listener list is emptied; swapping the two would drop that notification.
            /// </summary>
            protected override void UnregisterIcon()
            {
                EditDirectory();
                this.listeners.Clear();
            }

            protected override void PrintPartition()
            {
            }

            protected override void HideResource()
            {
            }

            /// <summary>
            /// Clearing also notifies listeners, so a rebuild to non-null options notifies twice,
            /// once empty and once after layout; with null, items stay empty and options ends up
            /// null.
            /// </summary>
            private void ClosePlugin(FileOptions newOptions)
            {
                if (b_)
                {
                    throw new System.InvalidOperationException();
                }
                EditDirectory();
                this.options = newOptions;
                if (newOptions == null)
                {
                    return;
                }
                PcitureDictionary widgetData;
                int i = MenuItemHelper.UnregisterIcon(50232);
                while (i != newOptions.UnregisterIcon.Count)
                {
                    // One item per entry in the options' order, with only entry set; geometry
                    // comes from the layout call at the end.
                    widgetData = new PcitureDictionary();
                    widgetData.entry = this.options.UnregisterIcon[i];
                    this.items.Add(widgetData);
                    i += MenuItemHelper.UnregisterIcon(50236);
                }
                if (this.showExtra)
                {
                    widgetData = new PcitureDictionary();
                    // The extra item's entry is DiskQueue.reasonLength, and its isExtra flag,
                    // taken from the comparison below, decides where the layout puts it.
                    widgetData.entry = DiskQueue.reasonLength;
                    widgetData.isExtra = MenuItemHelper.UnregisterIcon(50240) != 0;
                    this.items.Add(widgetData);
                }
                ClosePlugin();
            }

            private void EditDirectory(System.Drawing.Size size)
            {
                if (b_)
                {
                    throw new System.InvalidOperationException();
                }
                this.viewSize = size;
                ClosePlugin();
            }

            private void ClosePlugin()
            {
                // limit depends on nodeInstance and the current view width and height.
                int limit = ProjectInfo.UnregisterIcon(MenuItemHelper.arh(50244), MenuItemHelper.arh(50248), this.nodeInstance, this.viewSize.Width, this.viewSize.Height);
                // step starts at a fallback index derived from the table length; the scan keeps
                // the first entry in array order that is at most limit, so array order decides
                // which fitting size wins, and the fallback is used when none fits.
                int step = (int)BuilderLayout.UnregisterIcon(this.site.outerSizes) - MenuItemHelper.UnregisterIcon(50252);
                int p = MenuItemHelper.UnregisterIcon(50256);
                while (p != (int)BuilderLayout.UnregisterIcon(this.site.outerSizes) - MenuItemHelper.UnregisterIcon(50264))
                {
                    if (this.site.outerSizes[p] <= limit)
                    {
                        step = p;
                        break;
                    }
                    p += MenuItemHelper.UnregisterIcon(50260);
                }
                int outer = this.site.outerSizes[step];
                int inner = this.site.innerSizes[step];
                // margin offsets the inner square from the outer one; for outer 64 and inner 48
                // the difference is 16 before the division.
                int margin = (outer - inner) / MenuItemHelper.UnregisterIcon(50268);

                int u = MenuItemHelper.UnregisterIcon(50272);
                while (u != this.items.Count)
                {
                    PcitureDictionary s = this.items[u];
                    if (s.isExtra)
                    {
                        // The extra item is pinned to the right edge, its left at width minus
                        // outer; its entry is not read here.
                        s.bounds = new System.Drawing.Rectangle(this.viewSize.Width - outer, MenuItemHelper.UnregisterIcon(50276), outer, outer);
                    }
                    else
                    {
                        // Other items spread over the free span: x scales width minus outer by the
                        // entry's OrderTextFile, y scales height minus outer by CloseConfig,
                        // multiplying before the integer division. With width 800 and outer 64 the
                        // span is 736; if the view is smaller than outer the span is negative and
                        // items land at negative coordinates.
                        s.bounds = new System.Drawing.Rectangle(
                            (this.viewSize.Width - outer) * s.UnregisterIcon.OrderTextFile / MenuItemHelper.UnregisterIcon(50280),
                            (this.viewSize.Height - outer) * s.UnregisterIcon.CloseConfig / MenuItemHelper.UnregisterIcon(50284),
                            outer, outer
                        );
                    }
                    // The inner rectangle starts at the outer rectangle's top-left plus margin on
                    // both axes, with side inner.
                    s.innerBounds = new System.Drawing.Rectangle(s.bounds.Left + margin, s.bounds.Top + margin, inner, inner);
                    s.sizeIndex = step;
                    u += MenuItemHelper.UnregisterIcon(50288);
                }
                EnableRegistry();
            }

            private void ClosePlugin(int newLevel)
            {
                if (b_)
                {
                    throw new System.InvalidOperationException();
                }
                this.level = newLevel;
            }

            /// <summary>
            /// Empties items and resets options to FormFactory.reasonLength, then notifies
            /// listeners so they see the empty state.
            /// </summary>
            private void EditDirectory()
            {
                this.items.Clear();
                this.options = FormFactory.reasonLength;
                EnableRegistry();
            }

            /// <summary>
            /// Calls each listener in registration order with this service as the model; listeners
            /// run synchronously inside whichever call triggered the change.
            /// </summary>
            private void EnableRegistry()
            {
                int i = MenuItemHelper.UnregisterIcon(50292);
                while (i != this.listeners.Count)
                {
                    this.listeners[i](this);
                    i += MenuItemHelper.UnregisterIcon(50296);
                }
            }

            /// <summary>
            /// A listener receives the model, not a description of the change, so it must reread
            /// items and options.
            /// </summary>
            public delegate void AssemblyDesigner(ComponentStack.DiskProvider model);
        }

        /// <summary>
        /// Read-only view of one laid-out item: its entry, outer and inner rectangles, the size
        /// step used, and whether it is the extra item.
        /// </summary>
        public interface Command
        {
            ConditionLoader UnregisterIcon
            {
                get;
            }

            System.Drawing.Rectangle PrintPartition
            {
                get;
            }

            System.Drawing.Rectangle HideResource
            {
                get;
            }

            int OrderOptions
            {
                get;
            }

            bool OrderTextFile
            {
                get;
            }
        }

        /// <summary>
        /// Model handed to listeners: the current options and the live item list.
        /// </summary>
        public interface DiskProvider : WindowConverter.ActivityInvoker
        {
            FileOptions ConnectActivity
            {
                get;
            }

            IReadOnlyList<ComponentStack.Command> RegisterSolution
            {
                get;
            }
        }
    }
}
