/*
 * Holds several Android and database pieces that work together: a ListView that sizes itself to
 * its widest row, and loader and session pairs. In each pair, a loader fetches records by key and
 * wraps the resulting list or settings in a session object that raises or lowers the inherited
 * CloseConfig counter by a fixed step. The database readers run a formatted query on a supplied
 * IDbConnection and copy each row's columns into plain entry objects. The remaining classes are
 * data holders whose public fields are exposed again through read-only properties, plus one value
 * type with field-wise equality and hashing.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using MelveRix;
using System.Collections.Generic;
using System.Data;

namespace jaldezo
{
    /// <summary>
    /// ListView whose OnMeasure sets its width from the widest adapter row rather than from the
    /// parent's offered size.
    /// </summary>
    internal class PluginDictionary : ListView
    {
        Context context;
        View anchorView;
        public PluginDictionary(Context hostContext, View anchor) : base(hostContext)
        {
            this.context = hostContext;
            anchorView = anchor;
        }

        /// <summary>
        /// Builds both measure specs itself and ignores the specs passed in. Width is the widest
        /// item from UnregisterIcon(), plus left and right padding, plus a resource dimension
        /// multiplied by a constant count, then scaled by a float factor. Height comes from one of
        /// two ProjectInfo helpers, picked by comparing ProcessResolver.HideResource with
        /// ProcessResolver.OrderOptions. Both spec modes are integer constants cast to
        /// MeasureSpecMode.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int width = UnregisterIcon() + PaddingLeft + PaddingRight +
                (int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(33333)) *
                MenuItemHelper.UnregisterIcon(33337);
            // The comparison only picks which helper computes the height; both helpers get
            // ProcessResolver.OrderOptions and ProjectInfo.reasonLength as inputs.
            int height = ProcessResolver.HideResource >
                ProcessResolver.OrderOptions ?
                ProjectInfo.UnregisterIcon(MenuItemHelper.arh(33349),
                (float)ProcessResolver.OrderOptions, MenuItemHelper.UnregisterIcon(33353),
                ProjectInfo.reasonLength)
                : ProjectInfo.PrintPartition(MenuItemHelper.arh(33341),
                ProcessResolver.OrderOptions, MenuItemHelper.UnregisterIcon(33345),
                ProjectInfo.reasonLength);
            base.OnMeasure
                (MeasureSpec.MakeMeasureSpec(
                    (int)(width * MenuItemHelper.ari(33357)),
                    (global::Android.Views.MeasureSpecMode)MenuItemHelper.UnregisterIcon(33365)),
                MeasureSpec.MakeMeasureSpec(height, (global::Android.Views.MeasureSpecMode)
                MenuItemHelper.UnregisterIcon(33369)));
        }
        /// <summary>
        /// Measures every adapter item on each call, so the cost grows linearly with Adapter.Count
        /// and is paid again on every measure pass. With an empty adapter the loop never runs and
        /// the starting maxWidth is returned unchanged.
        /// </summary>
        public int UnregisterIcon()
        {
            int maxWidth = MenuItemHelper.UnregisterIcon(33373);
            View itemView = StoreSettings.reasonLength;
            int position = MenuItemHelper.UnregisterIcon(33377);
            while (position < Adapter.Count)
            {
                // Passing the previous item view back as convertView lets the adapter reuse one
                // view across positions instead of creating a new one for each.
                itemView = Adapter.GetView(position, itemView, this);
                itemView.Measure(MenuItemHelper.UnregisterIcon(33381), MenuItemHelper.UnregisterIcon(33385));
                // Only the measured width is kept; height is ignored, so a tall but narrow item
                // doesn't affect the result.
                if (itemView.MeasuredWidth > maxWidth)
                {
                    maxWidth = itemView.MeasuredWidth;
                }
                position += MenuItemHelper.UnregisterIcon(33389);
            }
            return maxWidth;
        }
    }
    /// <summary>
    /// Loader keyed by int: fetches an AssistantStream for the key and wraps its entry list in a
    /// ContextQueue tied back to this loader.
    /// </summary>
    public sealed class DomainAttribute : XmlFileEventArgs<int, IReadOnlyList<EmulatorAttribute>, List<EmulatorAttribute>>
    {
        public DomainAttribute(ActivityManager activityManager) : base(activityManager) { }
        protected override DialogDesigner<int, IReadOnlyList<EmulatorAttribute>, List<EmulatorAttribute>> UnregisterIcon(int reasonLength)
        {
            // The source is looked up through the inherited OrderOptions by the type pair int and
            // AssistantStream, the same type arguments NodeFactory's base uses.
            AssistantStream data = OrderOptions.HideResource<int, AssistantStream>().UnregisterIcon(reasonLength);
            return new ContextQueue(reasonLength, this, data.reasonLength);
        }
    }
    /// <summary>
    /// Session over an int-keyed entry list; its two overrides move the inherited CloseConfig
    /// counter up and down.
    /// </summary>
    public sealed class ContextQueue : DialogDesigner<int, IReadOnlyList<EmulatorAttribute>, List<EmulatorAttribute>>
    {
        public ContextQueue(int reasonLength, DomainAttribute nodeInstance, List<EmulatorAttribute> addressToken)
            : base(reasonLength, nodeInstance, addressToken) { }
        protected override void UnregisterIcon()
        {
            // Increments by a fixed step; PrintPartition below subtracts its own constant, so the
            // two are only inverses when those constants match.
            int count = CloseConfig + MenuItemHelper.UnregisterIcon(33393);
            CloseConfig = count;
        }
        protected override void PrintPartition()
        {
            int count = CloseConfig - MenuItemHelper.UnregisterIcon(33397);
            CloseConfig = count;
        }
    }
    /// <summary>
    /// Same pattern as DomainAttribute but keyed by object, producing a ProcessTree session.
    /// </summary>
    public sealed class ActivatorToken : XmlFileEventArgs<object, IReadOnlyList<EmulatorAttribute>, List<EmulatorAttribute>>
    {
        public ActivatorToken(ActivityManager activityManager) : base(activityManager) { }
        protected override DialogDesigner<object, IReadOnlyList<EmulatorAttribute>, List<EmulatorAttribute>> UnregisterIcon(object reasonLength)
        {
            AssistantStream data = OrderOptions.HideResource<object, AssistantStream>().UnregisterIcon(reasonLength);
            return new ProcessTree(reasonLength, this, data.reasonLength);
        }
    }
    /// <summary>
    /// Object-keyed counterpart of ContextQueue, adjusting CloseConfig by its own pair of
    /// constants.
    /// </summary>
    public sealed class ProcessTree : DialogDesigner<object, IReadOnlyList<EmulatorAttribute>, List<EmulatorAttribute>>
    {
        public ProcessTree(object reasonLength, ActivatorToken nodeInstance, List<EmulatorAttribute> addressToken) : base(reasonLength, nodeInstance, addressToken) { }
        protected override void UnregisterIcon()
        {
            int count = CloseConfig + MenuItemHelper.UnregisterIcon(33401);
            CloseConfig = count;
        }
        protected override void PrintPartition()
        {
            int count = CloseConfig - MenuItemHelper.UnregisterIcon(33405);
            CloseConfig = count;
        }
    }
    /// <summary>
    /// Reads the entry list for one int id. The id is formatted into the query text, and each
    /// returned row becomes one EmulatorAttribute in column order.
    /// </summary>
    public sealed class NodeFactory : NodeConverter<int, AssistantStream>
    {
        public NodeFactory(IDbConnection dbConnection) : base(dbConnection) { }
        protected override AssistantStream UnregisterIcon(IDbConnection reasonLength, int nodeInstance)
        {
            AssistantStream result = new AssistantStream();
            // The nested using blocks dispose the reader before the command, even when a column
            // read throws midway.
            using (IDbCommand command = reasonLength.CreateCommand())
            {
                command.CommandText = string.Format
                    (ServerInvoker.UnregisterIcon(1713451), nodeInstance);
                // The list is created before the query runs, so a query that returns no rows still
                // yields an empty, non-null list.
                result.reasonLength = new List<EmulatorAttribute>();
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        EmulatorAttribute entry = new EmulatorAttribute();
                        // Column indexes are constants; reordering the query's select list without
                        // updating them would put values in the wrong fields or throw on a type
                        // mismatch.
                        entry.nv = reader.GetString(MenuItemHelper.UnregisterIcon(33409));
                        entry.reasonLength = reader.GetInt32
                            (MenuItemHelper.UnregisterIcon(33413));
                        entry.ny = (SolbenorKeywordSection)reader.GetInt32
                            (MenuItemHelper.UnregisterIcon(33417));
                        // Here nw gets the same fixed value for every row instead of being read
                        // from a column, unlike the object-keyed reader below.
                        entry.nw = MenuItemHelper.UnregisterIcon(33421) != 0;
                        // A null in this column would make GetInt32 throw, so it is checked first
                        // and replaced by a constant default.
                        if (!reader.IsDBNull(MenuItemHelper.UnregisterIcon(33425)))
                        {
                            entry.nodeInstance = reader.GetInt32
                                (MenuItemHelper.UnregisterIcon(33429));
                        }
                        else
                        {
                            entry.nodeInstance = MenuItemHelper.UnregisterIcon(33433);
                        }
                        entry.nx = reader.GetString
                            (MenuItemHelper.UnregisterIcon(33437));
                        result.reasonLength.Add(entry);
                    }
                }
            }
            return result;
        }
    }
    /// <summary>
    /// Reads entries without a key: the nodeInstance argument is never used and the query text is
    /// formatted with no arguments.
    /// </summary>
    public sealed class StoreEventArgs : NodeConverter<object, AssistantStream>
    {
        public StoreEventArgs(IDbConnection dbConnection) : base(dbConnection) { }
        protected override AssistantStream UnregisterIcon(IDbConnection reasonLength, object nodeInstance)
        {
            AssistantStream result = new AssistantStream();
            using (IDbCommand command = reasonLength.CreateCommand())
            {
                command.CommandText = string.Format
                (ServerInvoker.UnregisterIcon(1713807));
                result.reasonLength = new List<EmulatorAttribute>();
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        EmulatorAttribute entry = new EmulatorAttribute();
                        entry.nv = reader.GetString
                            (MenuItemHelper.UnregisterIcon(33441));
                        entry.reasonLength = reader.GetInt32
                            (MenuItemHelper.UnregisterIcon(33445));
                        entry.ny = (SolbenorKeywordSection)reader.GetInt32
                            (MenuItemHelper.UnregisterIcon(33449));
                        // nw is derived per row by comparing the numeric value of ny with a
                        // constant.
                        entry.nw = (int)entry.ny ==
                            MenuItemHelper.UnregisterIcon(33453);
                        result.reasonLength.Add(entry);
                    }
                }
            }
            return result;
        }
    }
    /// <summary>
    /// Six integers filled column by column by PageTree; each is published again under a read-only
    /// NodeSettings property with a different name, for example PrintPartition returns
    /// nodeInstance.
    /// </summary>
    public sealed class DeploymentDictionary : NodeSettings
    {
        public int reasonLength;
        public int nodeInstance;
        public int addressToken;
        public int timerMap;
        public int pathSet;
        public int propStoreCache;
        public int UnregisterIcon => reasonLength;
        public int PrintPartition => nodeInstance;
        public int HideResource => addressToken;
        public int OrderOptions => timerMap;
        public int OrderTextFile => pathSet;
        public int CloseConfig => propStoreCache;
    }
    /// <summary>
    /// Pairs two DeploymentDictionary groups and exposes them as NodeSettings, so readers of the
    /// interface can't reach the concrete fields.
    /// </summary>
    public sealed class StubHelper : DomainEventArgs
    {
        public DeploymentDictionary reasonLength;
        public DeploymentDictionary nodeInstance;
        public NodeSettings UnregisterIcon => reasonLength;
        public NodeSettings PrintPartition => nodeInstance;
    }
    /// <summary>
    /// Reads one row for an int id into a ClientToken that holds two six-integer groups.
    /// </summary>
    public sealed class PageTree : NodeConverter<int, ClientToken>
    {
        public PageTree(IDbConnection dbConnection) : base(dbConnection) { }
        protected override ClientToken UnregisterIcon(IDbConnection reasonLength, int nodeInstance)
        {
            ClientToken result = new ClientToken();
            // Both groups are created before querying, so callers always receive the full object
            // graph even when nothing is found.
            result.reasonLength = new StubHelper();
            result.reasonLength.reasonLength = new DeploymentDictionary();
            result.reasonLength.nodeInstance = new DeploymentDictionary();
            using (IDbCommand command = reasonLength.CreateCommand())
            {
                command.CommandText = string.Format
                (ServerInvoker.UnregisterIcon(1714059), nodeInstance);
                using (IDataReader reader = command.ExecuteReader())
                {
                    // With no matching row the result returns with every integer at its default of
                    // zero. Any rows after the first are ignored.
                    if (!reader.Read())
                        return result;
                    // The first six columns fill the first group in field order, and the next six
                    // fill the second group.
                    result.reasonLength.reasonLength.reasonLength = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33457));
                    result.reasonLength.reasonLength.nodeInstance = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33461));
                    result.reasonLength.reasonLength.addressToken = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33465));
                    result.reasonLength.reasonLength.timerMap = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33469));
                    result.reasonLength.reasonLength.pathSet = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33473));
                    result.reasonLength.reasonLength.propStoreCache = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33477));
                    result.reasonLength.nodeInstance.reasonLength = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33481));
                    result.reasonLength.nodeInstance.nodeInstance = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33485));
                    result.reasonLength.nodeInstance.addressToken = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33489));
                    result.reasonLength.nodeInstance.timerMap = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33493));
                    result.reasonLength.nodeInstance.pathSet = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33497));
                    result.reasonLength.nodeInstance.propStoreCache = reader.GetInt32
                        (MenuItemHelper.UnregisterIcon(33501));
                }
            }
            return result;
        }
    }
    /// <summary>
    /// Int-keyed loader that wraps the fetched StubHelper in a ProcessSettings session.
    /// </summary>
    public sealed class DialogTable : XmlFileEventArgs<int, DomainEventArgs, StubHelper>
    {
        public DialogTable(ActivityManager activityManager) : base(activityManager) { }
        protected override DialogDesigner<int, DomainEventArgs, StubHelper> UnregisterIcon(int reasonLength)
        {
            ClientToken data = OrderOptions.HideResource<int, ClientToken>().UnregisterIcon(reasonLength);
            return new ProcessSettings(reasonLength, this, data.reasonLength);
        }
    }
    /// <summary>
    /// Session over a StubHelper, adjusting CloseConfig up and down by fixed constants like the
    /// other sessions.
    /// </summary>
    public sealed class ProcessSettings : DialogDesigner<int, DomainEventArgs, StubHelper>
    {
        public ProcessSettings(int reasonLength, DialogTable nodeInstance, StubHelper addressToken) : base(reasonLength, nodeInstance, addressToken) { }

        protected override void UnregisterIcon()
        {
            int count = CloseConfig + MenuItemHelper.UnregisterIcon(33505);
            CloseConfig = count;
        }
        protected override void PrintPartition()
        {
            int count = CloseConfig - MenuItemHelper.UnregisterIcon(33509);
            CloseConfig = count;
        }
    }
    /// <summary>
    /// Settings holder. Its strings and ints start from looked-up constants, and its lists start
    /// empty rather than null, so readers can enumerate them without a null check.
    /// </summary>
    public sealed class DiskTree : ViewInfo
    {
        public string reasonLength = ServerInvoker.UnregisterIcon(11094 + 11095);
        public bool oc;
        public bool nodeInstance;
        public bool addressToken;
        public bool timerMap;
        public float og;
        public float oi;
        public bool pathSet;
        public bool propStoreCache;
        public List<MenuItemSite> od = new List<MenuItemSite>();
        public List<int> oe = new List<int>();
        public string of = ServerInvoker.UnregisterIcon(11096 + 11097);
        public string oh = ServerInvoker.UnregisterIcon(11202 + 11203);
        public string oj = ServerInvoker.UnregisterIcon(11209 + 11210);
        public int ok = MenuItemHelper.UnregisterIcon(33533);
        public int ol = MenuItemHelper.UnregisterIcon(33537);

        public string UnregisterIcon => reasonLength;
        public bool PrintPartition => oc;
        public bool HideResource => nodeInstance;
        public bool OrderOptions => addressToken;
        public bool EditPartition => timerMap;
        /// <summary>
        /// A List of MenuItemSite can be returned as an IReadOnlyList of DriveTable because that
        /// interface is covariant and MenuItemSite derives from DriveTable. The public field od
        /// still allows writes.
        /// </summary>
        public IReadOnlyList<DriveTable> OrderTextFile => od;
        public IReadOnlyList<int> CloseConfig => oe;
        public string Connect => of;
        public float UpdateBookmark => og;
        public string AddOutline => oh;
        public float UncheckTextFile => oi;
        public string FormatBitmap => oj;
        public bool TestDevice => pathSet;
        public bool ToggleTreeNode => propStoreCache;
        public int ListDeployment => ok;
        public int SaveStub => ol;
        /// <summary>
        /// Maps the enum by comparing its integer value with two constants and returns one of three
        /// Symmetry values. Any value that matches neither constant falls through to the innermost
        /// return.
        /// </summary>
        public static Symmetry ToSymmetry(SymmetryRefEnum reasonLength)
        {
            if ((int)reasonLength != MenuItemHelper.UnregisterIcon(33513))
            {
                if ((int)reasonLength != MenuItemHelper.UnregisterIcon(33517))
                {
                    return (Symmetry)MenuItemHelper.UnregisterIcon(33521);
                }
                return (Symmetry)MenuItemHelper.UnregisterIcon(33525);
            }
            return (Symmetry)MenuItemHelper.UnregisterIcon(33529);
        }
    }
    /// <summary>
    /// Entry for DiskTree's od list: an id, a SymmetryRefEnum and a visual style, each shown
    /// through a read-only property.
    /// </summary>
    public sealed class MenuItemSite : DriveTable
    {
        public int reasonLength;
        public SymmetryRefEnum om;
        public AtlasVisualStyle oo;
        public int UnregisterIcon => reasonLength;
        public SymmetryRefEnum PrintPartition => om;
        public AtlasVisualStyle HideResource => oo;
    }
    /// <summary>
    /// Pairs a flag with a ViewInfo reference, both exposed read-only.
    /// </summary>
    public sealed class ActivityScope : ToolbarSite
    {
        public bool reasonLength;
        public ViewInfo op;
        public bool UnregisterIcon => reasonLength;
        public ViewInfo PrintPartition => op;
    }
    /// <summary>
    /// Value-like triple whose equality and hash both use exactly reasonLength, nodeInstance and
    /// addressToken, so equal instances produce equal hashes.
    /// </summary>
    public sealed class BuilderProvider : DomainType
    {
        public int addressToken;
        /// <summary>
        /// Two of the three fields start from constants, while addressToken starts at zero.
        /// </summary>
        public int reasonLength = MenuItemHelper.UnregisterIcon(33561);
        public int nodeInstance = MenuItemHelper.UnregisterIcon(33565);
        public int UnregisterIcon => reasonLength;
        public int PrintPartition => nodeInstance;
        public int HideResource => addressToken;
        public override string ToString()
        {
            return string.Format(ServerInvoker.UnregisterIcon(1714607), reasonLength, nodeInstance, addressToken);
        }
        /// <summary>
        /// Null and non-convertible arguments each return a constant result. Otherwise the object
        /// is equal only when all three fields match the other's UnregisterIcon, PrintPartition and
        /// HideResource, which on a BuilderProvider map back to the same three fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return MenuItemHelper.UnregisterIcon(33541) != 0;
            // The argument is converted through CommandTree.UnregisterIcon, and a null result is
            // treated as not comparable.
            DomainType other = CommandTree.UnregisterIcon(obj);
            if (other == null)
                return MenuItemHelper.UnregisterIcon(33545) != 0;
            if (reasonLength == other.UnregisterIcon && nodeInstance == other.PrintPartition)
                return addressToken == other.HideResource;
            return MenuItemHelper.UnregisterIcon(33549) != 0;
        }
        /// <summary>
        /// For fields a, b and c with multipliers m1 and m2, the hash is a*m1 + b*m2 + c, which
        /// wraps on overflow in the default unchecked context. Changing any of the fields after the
        /// object is stored in a hashed collection changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            return reasonLength * MenuItemHelper.UnregisterIcon(33553)
                + nodeInstance * MenuItemHelper.UnregisterIcon(33557) + addressToken;
        }
    }
    /// <summary>
    /// Holds an id, a symmetry value and a list of BuilderProvider items, with the list exposed as
    /// an IReadOnlyList of DomainType.
    /// </summary>
    public sealed class IconManager : MethodSerializer
    {
        public int reasonLength = MenuItemHelper.UnregisterIcon(33569);
        public SymmetryRefEnum oq = (SymmetryRefEnum)MenuItemHelper.UnregisterIcon(33573);
        public List<BuilderProvider> os = new List<BuilderProvider>();
        public int UnregisterIcon => reasonLength;
        public SymmetryRefEnum PrintPartition => oq;
        public IReadOnlyList<DomainType> HideResource => os;
        public override string ToString()
        {
            var format = ServerInvoker.UnregisterIcon(1714648);
            object id = reasonLength;
            object symmetry = oq;
            // os starts non-null, but as a public field it can be set to null, so ToString
            // substitutes fixed text instead of calling Count on null.
            var summary = os == null ? ServerInvoker.UnregisterIcon(1703684) :
                string.Format(ServerInvoker.UnregisterIcon(1684146), os.Count);
            return string.Format(format, id, symmetry, summary);
        }
    }
    /// <summary>
    /// Aggregate with two lists that start empty and a default BitmapDesigner used as its
    /// MenuItemFactory, each exposed through a read-only property.
    /// </summary>
    public sealed class DatabaseOptions : AspectInfo
    {
        public List<MethodSerializer> reasonLength = new List<MethodSerializer>();
        public List<int> ot = new List<int>();
        public ImageDictionary.MenuItemFactory ou = new ImageDictionary.BitmapDesigner();
        public IReadOnlyList<MethodSerializer> UnregisterIcon => reasonLength;
        public IReadOnlyList<int> PrintPartition => ot;
        public ImageDictionary.MenuItemFactory HideResource => ou;
    }
}
