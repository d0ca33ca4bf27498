/*
 * Implements a model, a controller and an Android view for a searchable list screen with a section
 * index bar. MemoryContext keeps the current key and starts one asynchronous request per slot when
 * the base class calls FreeOutline. Its callbacks turn the replies into the CloseDrive,
 * ViewProcess and CopyPlugin data and tell registered observer delegates about changes. PathLoader
 * registers itself as the ClientSettings service and forwards taps, long presses, flings and
 * refresh calls to handler delegates installed through ResolveSolution. View turns the model's
 * ReplaceSymbol and CloseDrive data into ToolboxSite rows and runs them through ListAdapter's
 * filter; after each filter publish it rebuilds the index bar and calls the controller's
 * RemoveReference and SplitPane. A View needs its model attached before search events arrive, and
 * AttachControl works once per DetachControl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace jaldezo
{
    /// <summary>
    /// Serves only as a container: the model, controller and view types are nested here, and the
    /// outer class has no members of its own.
    /// </summary>
    public class PageConverter
    {
        /**
		 * MODEL.
		 * Holds all the data.
		 */
        public interface PaneQueue : WindowConverter.ActivityInvoker
        {
            /// <summary>
            /// Read-only through this interface. MemoryContext adds a setter that acts only when
            /// the new value differs, and it brackets the change with the DialogSite calls in
            /// SetCurrentKey.
            /// </summary>
            int ClosePage { get; }
            /// <summary>
            /// Null until the first ActiveGroupSlot request has been started, and null again after
            /// FindMethod cancels it. Most callers in this file check for null before use.
            /// </summary>
            PathStack ReplaceSymbol { get; }
            ComponentScope EnableResource { get; set; }
            int ProcessDirectory { get; set; }
            /// <summary>
            /// Set by OnPlayingLoaded from a one-key request built from ClosePage. Until that reply
            /// arrives it is the default pair.
            /// </summary>
            KeyValuePair<int, ComponentScope> CopyPlugin { get; }
            /// <summary>
            /// OnFilteredListLoaded clears and refills this same dictionary instance, so a caller
            /// that keeps the reference sees each reload. View.OnContentsChanged looks rows up here
            /// by key.
            /// </summary>
            Dictionary<int, ComponentScope> CloseDrive { get; }
            /// <summary>
            /// Cleared and refilled by OnCurrentListLoaded. Each value stored there has only its
            /// reasonLength field set.
            /// </summary>
            Dictionary<int, ComponentScope> ViewProcess { get; }
            /// <summary>
            /// Shared filter state. View writes its PrintPartition from the search box and passes
            /// this same object to ListAdapter's filter, which reads the text and the tag list from
            /// it when filtering.
            /// </summary>
            MethodInvoker UpdateMenu { get; }
            ConnectionFactory SortDockingPane { get; }
            int CopyActivity { get; }
            /// <summary>
            /// Applies the tags to the filter state first, then notifies content observers and then
            /// group observers, so both groups see the new tags.
            /// </summary>
            void PrintFile(IReadOnlyList<EmulatorAttribute> tags);
            /// <summary>
            /// Changes only the filter text and notifies only content observers; group observers
            /// are not told.
            /// </summary>
            void DisconnectToolbox(string filterText);
            void InsertStore(int groupId);
            void DisableToolbar();
            /// <summary>
            /// reasonLength is a group key here. MemoryContext uses it to index ToggleTreeNode and
            /// as the key of the name map it sends.
            /// </summary>
            void InsertSolution(int reasonLength, string groupName);
        }

        /// <summary>
        /// Model for the screen. Besides its base class, it owns four observer lists, one
        /// pending-request handle per slot, the settings object and the filter state. FreeOutline
        /// starts the request for a slot, and the matching On…Loaded callback stores the reply,
        /// releases the handle and calls base.ClosePlugin(). FindMethod cancels a request that is
        /// still pending.
        /// </summary>
        public sealed class MemoryContext : Network.TextFileSet, PaneQueue
        {
            /// <summary>
            /// Observer shape for content, group and settings changes; each notification passes
            /// this model. Playing observers use TreeNodeType and get no argument.
            /// </summary>
            public delegate void AddinEventArgs(PaneQueue model);
            public delegate void TreeNodeType();

            /// <summary>
            /// The four slot values are looked up once at type initialisation. FreeOutline and
            /// FindMethod compare the slot number they receive against them to pick the request to
            /// start or cancel.
            /// </summary>
            private readonly static int ActiveGroupSlot = MenuItemHelper.UnregisterIcon(50436);
            private readonly static int FilteredListSlot = MenuItemHelper.UnregisterIcon(50440);
            private readonly static int CurrentListSlot = MenuItemHelper.UnregisterIcon(50444);
            private readonly static int PlayingSlot = MenuItemHelper.UnregisterIcon(50448);

            /// <summary>
            /// The registration methods keep duplicates. In this class only the UnregisterIcon
            /// override empties one of these lists, contentObservers.
            /// </summary>
            private List<AddinEventArgs> contentObservers = new List<AddinEventArgs>();
            private List<AddinEventArgs> groupObservers = new List<AddinEventArgs>();
            private List<TreeNodeType> playingObservers = new List<TreeNodeType>();
            private List<AddinEventArgs> settingsObservers = new List<AddinEventArgs>();

            private int currentKey;
            private KeyValuePair<int, ComponentScope> playingEntry;
            /// <summary>
            /// Handle of the request keyed by ClosePage, and ReplaceSymbol reads its result. The
            /// FilteredListSlot and CurrentListSlot branches of FreeOutline dereference it, so they
            /// need the ActiveGroupSlot request to have been started first; otherwise they throw
            /// NullReferenceException.
            /// </summary>
            private DockingPaneTable<PathStack> dataRequest;
            /// <summary>
            /// Handles for the three list requests. Each callback releases its own handle and sets
            /// it to null, so a non-null value means that request is still outstanding.
            /// </summary>
            private DockingPaneTable<BitmapResolver> playingRequest;
            private DockingPaneTable<BitmapResolver> currentListRequest;
            private DockingPaneTable<BitmapResolver> filteredListRequest;
            /// <summary>
            /// Holds the latest save request from InsertStore or DisableToolbar. A newer call
            /// overwrites it, so the UnregisterIcon override can cancel only the most recent one.
            /// </summary>
            private DockingPaneTable<IReadOnlyList<int>> favoritesRequest;
            /// <summary>
            /// Set by InsertSolution. OnGroupNameSaved releases the request it is handed but does
            /// not clear this field.
            /// </summary>
            private DockingPaneTable<IDictionary<int, string>> groupNameRequest;
            /// <summary>
            /// Settings object. FreeOutline copies its OrderTextFile and CloseConfig values, and
            /// for one slot Connect, into the list requests it builds. View.OnSettingsChanged reads
            /// TestDevice from it through SortDockingPane.
            /// </summary>
            private ConnectionFactory settings;
            private ServerService filterState;
            private ComponentScope currentEntry;
            private int playingGroup;

            /// <summary>
            /// Both dictionaries are created once and afterwards only cleared and refilled. This
            /// keeps the references returned by CloseDrive and ViewProcess valid.
            /// </summary>
            private Dictionary<int, ComponentScope> activeGroupData = new Dictionary<int, ComponentScope>();
            private Dictionary<int, ComponentScope> filteredData = new Dictionary<int, ComponentScope>();

            /// <summary>
            /// Passes both arguments to the base constructor together with one more looked-up
            /// value. It then gives the model a new Dialog as settings, an empty filter state and
            /// an empty current entry, so SortDockingPane and UpdateMenu are non-null from the
            /// start.
            /// </summary>
            public MemoryContext(int reasonLength, ContextInvoker nodeInstance) : base(reasonLength, nodeInstance, MenuItemHelper.UnregisterIcon(50432))
            {
                settings = new Dialog();
                filterState = new ServerService();
                currentEntry = new ComponentScope();
            }

            /// <summary>
            /// Registers a content observer. It throws InvalidOperationException while b_ is set
            /// and ArgumentNullException for null. The same delegate may be added more than once
            /// and is then invoked once per registration.
            /// </summary>
            public void ClosePlugin(AddinEventArgs contentObserver)
            {
                if (b_)
                {
                    throw new InvalidOperationException();
                }
                if (contentObserver == null)
                {
                    throw new ArgumentNullException();
                }
                contentObservers.Add(contentObserver);
            }

            /// <summary>
            /// Overload for playing observers, with the same checks. These observers run from
            /// OnPlayingLoaded, just before the content observers.
            /// </summary>
            public void ClosePlugin(TreeNodeType playingObserver)
            {
                if (b_)
                {
                    throw new InvalidOperationException();
                }
                if (playingObserver == null)
                {
                    throw new ArgumentNullException();
                }
                playingObservers.Add(playingObserver);
            }

            /// <summary>
            /// Group observers run after ProcessDirectory is set, after PrintFile, and when
            /// OnGroupNameSaved receives a save reply.
            /// </summary>
            public void EditDirectory(AddinEventArgs groupObserver)
            {
                if (b_)
                {
                    throw new InvalidOperationException();
                }
                if (groupObserver == null)
                {
                    throw new ArgumentNullException();
                }
                groupObservers.Add(groupObserver);
            }

            /// <summary>
            /// In this class, settings observers run only from the SortDockingPane setter.
            /// </summary>
            public void EnableRegistry(AddinEventArgs settingsObserver)
            {
                if (b_)
                {
                    throw new InvalidOperationException();
                }
                if (settingsObserver == null)
                {
                    throw new ArgumentNullException();
                }
                settingsObservers.Add(settingsObserver);
            }

            public int ClosePage
            {
                get
                {
                    return currentKey;
                }
                set
                {
                    // Because equal values are skipped, assigning the current key again neither
                    // throws nor touches the DialogSite state.
                    if (currentKey != value)
                    {
                        SetCurrentKey(value);
                    }
                }
            }

            public KeyValuePair<int, ComponentScope> CopyPlugin
            {
                get
                {
                    return playingEntry;
                }
            }

            /// <summary>
            /// The setter notifies settings observers on every assignment, including when the same
            /// object is assigned again.
            /// </summary>
            public ConnectionFactory SortDockingPane
            {
                get
                {
                    return settings;
                }
                set
                {
                    settings = value;
                    NotifySettingsObservers();
                }
            }

            /// <summary>
            /// Plain storage; setting it notifies nobody.
            /// </summary>
            public ComponentScope EnableResource
            {
                get
                {
                    return currentEntry;
                }
                set
                {
                    currentEntry = value;
                }
            }

            /// <summary>
            /// Notifies group observers on every assignment, even when the value is unchanged.
            /// </summary>
            public int ProcessDirectory
            {
                get
                {
                    return playingGroup;
                }
                set
                {
                    playingGroup = value;
                    NotifyGroupObservers();
                }
            }

            public Dictionary<int, ComponentScope> CloseDrive
            {
                get
                {
                    return activeGroupData;
                }
            }

            public Dictionary<int, ComponentScope> ViewProcess
            {
                get
                {
                    return filteredData;
                }
            }

            public MethodInvoker UpdateMenu
            {
                get
                {
                    return filterState;
                }
            }

            public void PrintFile(IReadOnlyList<EmulatorAttribute> tags)
            {
                filterState.OrderTextFile(tags);
                NotifyContentObservers();
                NotifyGroupObservers();
            }

            public void DisconnectToolbox(string filterText)
            {
                filterState.PrintPartition = filterText;
                NotifyContentObservers();
            }

            /// <summary>
            /// Finds the position of ClosePage among ReplaceSymbol.UpdateBookmark by comparing each
            /// entry's Key in a linear scan. It returns the found index adjusted by a looked-up
            /// offset, or a looked-up fallback when no key matches. ReplaceSymbol must be non-null
            /// when this getter runs.
            /// </summary>
            public int CopyActivity
            {
                get
                {
                    int index = MenuItemHelper.UnregisterIcon(50300);
                    while (index < ReplaceSymbol.UpdateBookmark.Count)
                    {
                        if (ReplaceSymbol.UpdateBookmark[index].Key == ClosePage)
                        {
                            return index + MenuItemHelper.UnregisterIcon(50304);
                        }
                        index += MenuItemHelper.UnregisterIcon(50308);
                    }
                    return MenuItemHelper.UnregisterIcon(50312);
                }
            }

            public PathStack ReplaceSymbol
            {
                get
                {
                    // A non-null handle means the request was started, not that it has replied.
                    // The value returned is whatever the handle holds in UnregisterIcon at that
                    // moment.
                    if (dataRequest == null) { return null; }
                    return dataRequest.UnregisterIcon;
                }
            }

            /// <summary>
            /// Teardown step. It ends the DialogSite update when one is active, cancels the newest
            /// favourites save and drops all content observers. Group, settings and playing
            /// observers stay registered.
            /// </summary>
            protected override void UnregisterIcon()
            {
                if (((WindowConverter.DialogSite)this).IsActive)
                {
                    ((WindowConverter.DialogSite)this).EnableRegistry();
                }

                if (favoritesRequest != null)
                {
                    // PrintPartition is the call this class makes on a handle both to cancel a
                    // pending request (FindMethod) and after its reply (the load callbacks). The
                    // field is nulled afterwards so the handle is not released twice.
                    favoritesRequest.PrintPartition();
                    favoritesRequest = null;
                }

                contentObservers.Clear();
            }

            /// <summary>
            /// Passes only PlayingSlot to base.ClosePlugin. HideResource below passes the base
            /// type's static reasonLength instead.
            /// </summary>
            protected override void PrintPartition()
            {
                base.ClosePlugin(PlayingSlot);
            }

            protected override void HideResource()
            {
                base.ClosePlugin(Network.TextFileSet.reasonLength);
            }

            // Invokes all observers.
            private void NotifyContentObservers()
            {
                // Each Notify method walks its list by index until the index equals Count,
                // invoking each delegate with this model (playing observers get no argument). The
                // start value and the step come from MenuItemHelper lookups.
                int index = MenuItemHelper.UnregisterIcon(50316);
                while (index != contentObservers.Count)
                {
                    contentObservers[index].Invoke(this);
                    index += MenuItemHelper.UnregisterIcon(50320);
                }
            }

            // Invokes all observers.
            private void NotifyPlayingObservers()
            {
                int index = MenuItemHelper.UnregisterIcon(50324);
                while (index != playingObservers.Count)
                {
                    playingObservers[index].Invoke();
                    index += MenuItemHelper.UnregisterIcon(50328);
                }
            }

            // Invokes all observers.
            private void NotifyGroupObservers()
            {
                int index = MenuItemHelper.UnregisterIcon(50332);
                while (index != groupObservers.Count)
                {
                    groupObservers[index].Invoke(this);
                    index += MenuItemHelper.UnregisterIcon(50336);
                }
            }

            // Invokes all observers.
            private void NotifySettingsObservers()
            {
                int index = MenuItemHelper.UnregisterIcon(50340);
                while (index != settingsObservers.Count)
                {
                    settingsObservers[index].Invoke(this);
                    index += MenuItemHelper.UnregisterIcon(50344);
                }
            }

            /// <summary>
            /// Changes the key between the DialogSite's EnableRegistry and EditDirectory calls when
            /// the DialogSite is active. IsActive is read once into dataUpdating, so EditDirectory
            /// runs exactly when EnableRegistry ran, even if those calls change IsActive in
            /// between.
            /// </summary>
            private void SetCurrentKey(int key)
            {
                // Same guard as the registration methods: while b_ is set, the key cannot change.
                if (b_)
                {
                    throw new InvalidOperationException();
                }

                bool dataUpdating = ((WindowConverter.DialogSite)this).IsActive;
                if (dataUpdating)
                {
                    ((WindowConverter.DialogSite)this).EnableRegistry();
                }

                this.currentKey = key;

                if (dataUpdating)
                {
                    ((WindowConverter.DialogSite)this).EditDirectory();
                }
            }

            /// <summary>
            /// Toggles a marker in the set for group groupId. That group must already be a key
            /// of ToggleTreeNode, or the indexer throws KeyNotFoundException. Only this group's new
            /// state is sent.
            /// </summary>
            public void InsertStore(int groupId)
            {
                // Without loaded data there are no group sets, so the call changes nothing and
                // sends nothing.
                if (ReplaceSymbol == null) { return; }

                if (ReplaceSymbol.ToggleTreeNode[groupId].Contains(MenuItemHelper.UnregisterIcon(50348)))
                {
                    ReplaceSymbol.ToggleTreeNode[groupId].Remove(MenuItemHelper.UnregisterIcon(50352));
                }
                else
                {
                    ReplaceSymbol.ToggleTreeNode[groupId].Add(MenuItemHelper.UnregisterIcon(50356));
                }

                // The dictionary carries only groupId. Its bool is read back from the set after
                // the toggle, so the request reports the new state rather than the old one.
                DatabaseHelper args = new DatabaseHelper();
                args.nn = new Dictionary<int, bool>();
                args.nn[groupId] = ReplaceSymbol.ToggleTreeNode[groupId].Contains(MenuItemHelper.UnregisterIcon(50360));

                // Starts the save through the DialogSite's ClosePlugin.HideResource<DomainLayout,
                // IReadOnlyList<int>>(), with OnFavoritesSaved as the reply callback. It replaces
                // any handle still held in favoritesRequest.
                favoritesRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<DomainLayout, IReadOnlyList<int>>().UnregisterIcon(args, new TextFileList<DomainLayout, IReadOnlyList<int>>(OnFavoritesSaved));
            }

            /// <summary>
            /// Removes one value from every group's set and reports every group with the same bool
            /// in a single save request. With no loaded data it returns without sending anything.
            /// </summary>
            public void DisableToolbar()
            {
                if (ReplaceSymbol == null) { return; }

                DatabaseHelper args = new DatabaseHelper();
                args.nn = new Dictionary<int, bool>();
                // Inside the loop only the per-group collections change, never the dictionary
                // itself, so enumerating Keys stays valid.
                foreach (int item in ReplaceSymbol.ToggleTreeNode.Keys)
                {
                    ReplaceSymbol.ToggleTreeNode[item].Remove(MenuItemHelper.UnregisterIcon(50364));
                    // The bool is a looked-up constant compared with zero, so every group gets the
                    // same value.
                    args.nn[item] = MenuItemHelper.UnregisterIcon(50368) != 0;
                }

                favoritesRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<DomainLayout, IReadOnlyList<int>>().UnregisterIcon(args, new TextFileList<DomainLayout, IReadOnlyList<int>>(OnFavoritesSaved));
            }

            /// <summary>
            /// Only releases the handle it receives. No observer is notified, and favoritesRequest
            /// keeps its reference.
            /// </summary>
            private void OnFavoritesSaved(DomainLayout result, DockingPaneTable<IReadOnlyList<int>> request)
            {
                request.PrintPartition();
            }

            /// <summary>
            /// reasonLength is the group key. The name is stored through SaveStub first. The
            /// group's set then gains or loses a value depending on
            /// ControlLayout.UnregisterIcon(groupName, ""), and finally a one-entry name map is
            /// sent. The group must already be a key of ToggleTreeNode, or the indexer throws
            /// KeyNotFoundException.
            /// </summary>
            public void InsertSolution(int reasonLength, string groupName)
            {
                if (ReplaceSymbol == null) { return; }

                ReplaceSymbol.SaveStub(reasonLength, groupName);
                if (ControlLayout.UnregisterIcon(groupName, ""))
                {
                    ReplaceSymbol.ToggleTreeNode[reasonLength].Remove(MenuItemHelper.UnregisterIcon(50372));
                }
                else
                {
                    ReplaceSymbol.ToggleTreeNode[reasonLength].Add(MenuItemHelper.UnregisterIcon(50376));
                }

                FunctionContext args = new FunctionContext();
                args.no = new Dictionary<int, string>();
                args.no[reasonLength] = groupName;

                // As with the favourites save, a newer call replaces groupNameRequest while an
                // older request may still be pending.
                groupNameRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<ContextProvider, IDictionary<int, string>>().UnregisterIcon(args, new TextFileList<ContextProvider, IDictionary<int, string>>(OnGroupNameSaved));
            }

            /// <summary>
            /// Group observers learn about a renamed group only here, after the save replies, not
            /// when InsertSolution changes the local data.
            /// </summary>
            private void OnGroupNameSaved(ContextProvider result, DockingPaneTable<IDictionary<int, string>> request)
            {
                NotifyGroupObservers();
                request.PrintPartition();
            }

            /// <summary>
            /// Leaves the loaded data in dataRequest, where ReplaceSymbol reads it later. The
            /// handle is not nulled here, so a later FindMethod call for ActiveGroupSlot releases
            /// it and makes ReplaceSymbol null again.
            /// </summary>
            private void OnDataLoaded(int key, DockingPaneTable<PathStack> request)
            {
                base.ClosePlugin();
            }

            /// <summary>
            /// Rebuilds CloseDrive from the filtered-list reply. The loop is bounded by the count
            /// in list, but it reads request.UnregisterIcon.UnregisterIcon and
            /// ReplaceSymbol.FormatBitmap at the same index, so both must be at least as long and
            /// ReplaceSymbol must be non-null. No observers are notified here.
            /// </summary>
            private void OnFilteredListLoaded(PathQueue list, DockingPaneTable<BitmapResolver> request)
            {
                activeGroupData.Clear();

                int index = MenuItemHelper.UnregisterIcon(50380);
                while (index != list.UnregisterIcon.UnregisterIcon.Count)
                {
                    ComponentScope metaData = new ComponentScope();
                    metaData.reasonLength = request.UnregisterIcon.UnregisterIcon[index].UnregisterIcon;
                    // nodeInstance keeps the reply's PrintPartition when
                    // FunctionDesigner.UnregisterIcon(value, reasonLength) holds. Otherwise, two
                    // FormatBitmap values get a fixed ServerInvoker text and every other item gets
                    // an empty string.
                    if (FunctionDesigner.UnregisterIcon(request.UnregisterIcon.UnregisterIcon[index].PrintPartition, metaData.reasonLength))
                    {
                        metaData.nodeInstance = request.UnregisterIcon.UnregisterIcon[index].PrintPartition;
                    }
                    else if ((int)ReplaceSymbol.FormatBitmap[index] == MenuItemHelper.UnregisterIcon(50384) || (int)ReplaceSymbol.FormatBitmap[index] == MenuItemHelper.UnregisterIcon(50388))
                    {
                        metaData.nodeInstance = ServerInvoker.UnregisterIcon(9661);
                    }
                    else
                    {
                        metaData.nodeInstance = "";
                    }

                    // addressToken follows the same keep-or-empty rule with OrderOptions, but
                    // without the FormatBitmap fallback.
                    if (FunctionDesigner.UnregisterIcon(request.UnregisterIcon.UnregisterIcon[index].OrderOptions, metaData.reasonLength))
                    {
                        metaData.addressToken = request.UnregisterIcon.UnregisterIcon[index].OrderOptions;
                    }
                    else
                    {
                        metaData.addressToken = "";
                    }

                    // These checks run after the choices above, so they override them. An item
                    // whose FormatBitmap matches one of these three values ends with both fields
                    // empty, even when its reply supplied text that passed the first check. The
                    // single value tested next blanks only addressToken.
                    if ((int)ReplaceSymbol.FormatBitmap[index] == MenuItemHelper.UnregisterIcon(50392) || (int)ReplaceSymbol.FormatBitmap[index] == MenuItemHelper.UnregisterIcon(50396) || (int)ReplaceSymbol.FormatBitmap[index] == MenuItemHelper.UnregisterIcon(50400))
                    {
                        metaData.nodeInstance = "";
                        metaData.addressToken = "";
                    }

                    if ((int)ReplaceSymbol.FormatBitmap[index] == MenuItemHelper.UnregisterIcon(50404))
                    {
                        metaData.addressToken = "";
                    }

                    // The key comes from list while the values come from request.UnregisterIcon,
                    // so both must list items in the same order.
                    activeGroupData[list.UnregisterIcon.UnregisterIcon[index]] = metaData;

                    index += MenuItemHelper.UnregisterIcon(50408);
                }

                // The handle is released and nulled before base.ClosePlugin(), so a FindMethod
                // call for this slot afterwards finds nothing pending.
                filteredListRequest.PrintPartition();
                filteredListRequest = null;

                base.ClosePlugin();
            }

            /// <summary>
            /// Rebuilds ViewProcess. Unlike the filtered list, only reasonLength is copied, and no
            /// FormatBitmap or text rules apply.
            /// </summary>
            private void OnCurrentListLoaded(PathQueue list, DockingPaneTable<BitmapResolver> request)
            {
                filteredData.Clear();

                int index = MenuItemHelper.UnregisterIcon(50412);
                while (index != list.UnregisterIcon.UnregisterIcon.Count)
                {
                    ComponentScope metaData = new ComponentScope();
                    metaData.reasonLength = request.UnregisterIcon.UnregisterIcon[index].UnregisterIcon;

                    filteredData[list.UnregisterIcon.UnregisterIcon[index]] = metaData;

                    index += MenuItemHelper.UnregisterIcon(50416);
                }

                currentListRequest.PrintPartition();
                currentListRequest = null;

                base.ClosePlugin();
            }

            /// <summary>
            /// Reads a single item at fixed looked-up positions, matching the one-key request that
            /// FreeOutline builds for PlayingSlot from ClosePage. After releasing the handle and
            /// calling base.ClosePlugin(), it notifies playing observers and then content
            /// observers.
            /// </summary>
            private void OnPlayingLoaded(PathQueue list, DockingPaneTable<BitmapResolver> request)
            {
                ComponentScope metaData = new ComponentScope();
                metaData.reasonLength = request.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(50420)].UnregisterIcon;
                metaData.nodeInstance = request.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(50424)].PrintPartition;

                playingEntry = new KeyValuePair<int, ComponentScope>(list.UnregisterIcon.UnregisterIcon[MenuItemHelper.UnregisterIcon(50428)], metaData);

                playingRequest.PrintPartition();
                playingRequest = null;

                base.ClosePlugin();
                NotifyPlayingObservers();
                NotifyContentObservers();
            }

            /// <summary>
            /// Starts the request for the given slot and keeps its handle in the matching field. A
            /// slot number equal to none of the four starts nothing.
            /// </summary>
            protected override void FreeOutline(int reasonLength)
            {
                if (reasonLength == ActiveGroupSlot)
                {
                    // The key sent is ClosePage at the moment of the call, so a later key change
                    // does not alter this request.
                    dataRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<int, PathStack>().UnregisterIcon(ClosePage, new TextFileList<int, PathStack>(OnDataLoaded));
                }
                if (reasonLength == FilteredListSlot)
                {
                    BookmarkInvoker args = new BookmarkInvoker();
                    // The key list is copied into a new List, so the request argument stays the
                    // same if the loaded data's list changes later. dataRequest must be non-null
                    // here.
                    args.reasonLength = new List<int>(dataRequest.UnregisterIcon.UncheckTextFile);

                    ReferenceStack argsSecond = new ReferenceStack();
                    argsSecond.reasonLength = args;
                    // The settings values are copied when the request starts, so later settings
                    // changes affect only requests started afterwards. Of the three list requests,
                    // only this one also passes Connect.
                    argsSecond.nk = settings.OrderTextFile;
                    argsSecond.nodeInstance = settings.CloseConfig;
                    argsSecond.addressToken = settings.Connect;

                    filteredListRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(argsSecond, new TextFileList<PathQueue, BitmapResolver>(OnFilteredListLoaded));
                }
                if (reasonLength == CurrentListSlot)
                {
                    BookmarkInvoker args = new BookmarkInvoker();
                    // Uses the loaded data's Connect list instead of UncheckTextFile and leaves
                    // addressToken unset.
                    args.reasonLength = new List<int>(dataRequest.UnregisterIcon.Connect);

                    ReferenceStack argsSecond = new ReferenceStack();
                    argsSecond.reasonLength = args;
                    argsSecond.nk = settings.OrderTextFile;
                    argsSecond.nodeInstance = settings.CloseConfig;

                    currentListRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(argsSecond, new TextFileList<PathQueue, BitmapResolver>(OnCurrentListLoaded));
                }
                if (reasonLength == PlayingSlot)
                {
                    BookmarkInvoker args = new BookmarkInvoker();
                    args.reasonLength = new List<int>();
                    args.reasonLength.Add(ClosePage);  // We only want one, to avoid going through them all.

                    ReferenceStack argsSecond = new ReferenceStack();
                    argsSecond.reasonLength = args;
                    argsSecond.nk = settings.OrderTextFile;
                    argsSecond.nodeInstance = settings.CloseConfig;

                    playingRequest = ((WindowConverter.DialogSite)this).ClosePlugin.HideResource<PathQueue, BitmapResolver>().UnregisterIcon(argsSecond, new TextFileList<PathQueue, BitmapResolver>(OnPlayingLoaded));
                }
            }

            /// <summary>
            /// Handled exactly like FindMethod.
            /// </summary>
            protected override void FindStore(int reasonLength)
            {
                FindMethod(reasonLength);
            }

            /// <summary>
            /// Cancels a request that is still pending for the slot. The three list handles are
            /// already null once their replies arrive, so for them this only affects requests in
            /// flight. OnDataLoaded does not null dataRequest, so calling this for ActiveGroupSlot
            /// also drops the loaded data and makes ReplaceSymbol null.
            /// </summary>
            protected override void FindMethod(int reasonLength)
            {
                if (reasonLength == ActiveGroupSlot)
                {
                    if (dataRequest != null)
                    {
                        dataRequest.PrintPartition();
                        dataRequest = null;
                        return;
                    }
                }
                else if (reasonLength == FilteredListSlot)
                {
                    if (filteredListRequest != null)
                    {
                        filteredListRequest.PrintPartition();
                        filteredListRequest = null;
                        return;
                    }
                }
                else if (reasonLength == CurrentListSlot)
                {
                    if (currentListRequest != null)
                    {
                        currentListRequest.PrintPartition();
                        currentListRequest = null;
                        return;
                    }
                }
                else if (reasonLength == PlayingSlot)
                {
                    if (playingRequest != null)
                    {
                        playingRequest.PrintPartition();
                        playingRequest = null;
                        return;
                    }
                }
            }
        }
        /**
		 * CONTROLLER.
		 * Controllers that add methods for different kinds of actions.
		 */
        public interface ClientSettings
        {
            // Track was clicked.
            void ReduceSelection(int reasonLength);

            // Track was selected.
            void RebuildPartition(int reasonLength);

            /// <summary>
            /// PathLoader does not use the string and only calls its filter handler.
            /// </summary>
            void UncheckForm(string reasonLength);

            /// <summary>
            /// View calls this from SectionsRefreshed after every index rebuild, before SplitPane.
            /// </summary>
            void RemoveReference();

            // Fling on the list.
            bool RebuildOptions(int reasonLength, int nodeInstance, int addressToken, int timerMap);

            /// <summary>
            /// Also called from SectionsRefreshed, right after RemoveReference.
            /// </summary>
            void SplitPane();

            // Track was long pressed.
            void CloseCondition(int reasonLength);
        }

        /// <summary>
        /// Controller. SaveStub registers this object as the ClientSettings service, which is how
        /// View and TouchListView reach it through CopyNetwork&lt;ClientSettings&gt;(). Each action
        /// method forwards to a handler delegate and passes base.ResolveSolution where the delegate
        /// takes a model.
        /// </summary>
        public sealed class PathLoader : WindowConverter.LineService<MemoryContext, WindowConverter.QueueType>, ClientSettings
        {
            public delegate void MemoryHelper(PaneQueue model);
            public delegate void DeploymentInvoker(PaneQueue model, int position);
            public delegate void SymbolSite(PaneQueue model, int position);
            public delegate void PluginService();
            public delegate void ImageScope(bool next);

            private SymbolSite tapHandler;
            private SymbolSite longPressHandler;
            private DeploymentInvoker selectHandler;
            private PluginService filterHandler;
            private PluginService refreshHandler;
            private PluginService rebuildHandler;
            private ImageScope skipHandler;

            public PathLoader(MemoryContext reasonLength, WindowConverter.QueueType nodeInstance) : base(reasonLength, nodeInstance)
            {
            }

            /// <summary>
            /// Replaces all six handlers at once. Passing null for one leaves that action doing
            /// nothing, because every forwarder checks for null. The skip handler is set only by
            /// the other overload and is kept.
            /// </summary>
            public void ResolveSolution(SymbolSite onTap, SymbolSite onLongPress, DeploymentInvoker onSelect, PluginService onFilter, PluginService onRefresh, PluginService onRebuild)
            {
                tapHandler = onTap;
                longPressHandler = onLongPress;
                selectHandler = onSelect;
                filterHandler = onFilter;
                refreshHandler = onRefresh;
                rebuildHandler = onRebuild;
            }

            public void ResolveSolution(ImageScope onSkip)
            {
                skipHandler = onSkip;
            }

            private void NotifySkip(bool next)
            {
                if (skipHandler != null) { skipHandler(next); }
            }

            /// <summary>
            /// Receives the row id that TouchListView.OnSingleTapUp reads from the tapped item and
            /// passes it on as the position argument.
            /// </summary>
            public void ReduceSelection(int reasonLength)
            {
                if (tapHandler != null) { tapHandler(base.ResolveSolution, reasonLength); }
            }

            /// <summary>
            /// Same path for long presses, coming from TouchListView.OnLongPress.
            /// </summary>
            public void CloseCondition(int reasonLength)
            {
                if (longPressHandler != null) { longPressHandler(base.ResolveSolution, reasonLength); }
            }

            public void RebuildPartition(int reasonLength)
            {
                if (selectHandler != null) { selectHandler(base.ResolveSolution, reasonLength); }
            }

            public void RemoveReference()
            {
                if (refreshHandler != null) { refreshHandler(); }
            }

            public void UncheckForm(string reasonLength)
            {
                if (filterHandler != null) { filterHandler(); }
            }

            /// <summary>
            /// Empty override: this base step does no work for this controller, and neither does
            /// EditPartition below.
            /// </summary>
            protected override void ListDeployment()
            {
            }

            protected override void SaveStub()
            {
                this.AddService<ClientSettings>(this);
            }

            protected override void EditPartition()
            {
            }

            /// <summary>
            /// TouchListView passes the first event's x and y, then the horizontal and vertical
            /// fling velocities, and the decision uses addressToken and timerMap alone.
            /// swipeDistanceY scales with the smaller of ProcessResolver.UnregisterIcon and
            /// ProcessResolver.PrintPartition. NotifySkip runs only when |addressToken| exceeds
            /// that distance and also exceeds |timerMap| times velocityDif.
            /// </summary>
            public bool RebuildOptions(int reasonLength, int nodeInstance, int addressToken, int timerMap)
            {
                int swipeDistanceY = MenuItemHelper.UnregisterIcon(50452) * System.Math.Min(ProcessResolver.UnregisterIcon, ProcessResolver.PrintPartition);
                int velocityDif = MenuItemHelper.UnregisterIcon(50456);

                // If the swipe is sufficiently vertical
                if (System.Math.Abs(addressToken) > swipeDistanceY)
                {
                    // If the swipe is sufficiently strong
                    if (System.Math.Abs(addressToken) > System.Math.Abs(timerMap) * velocityDif)
                    {
                        // For example, vx = -900 and vy = 200 reach this point only if 900 exceeds
                        // both swipeDistanceY and 200 times velocityDif. The direction passed on
                        // is the result of comparing -900 with a looked-up value.
                        NotifySkip(addressToken < MenuItemHelper.UnregisterIcon(50460));
                        return MenuItemHelper.UnregisterIcon(50464) != 0;
                    }
                }

                return MenuItemHelper.UnregisterIcon(50468) != 0;
            }

            public void SplitPane()
            {
                if (rebuildHandler != null) { rebuildHandler(); }
            }
        }

        /// <summary>
        /// Section entry of the index bar, built by ListAdapter.RefreshSections. label is the text
        /// IndexAdapter shows, and aeb is the row position where the section starts, used for
        /// scrolling and the row underline. aed makes IndexAdapter add top padding for that entry.
        /// </summary>
        public class ActivityTable
        {
            public string label;
            public int aeb;
            public Color aec;
            public bool aed;
        }

        /**
		 * VIEW.
		 * UI layout.
		 * Responsible for notifying controller of events with appropriate information.
		 * Observes changes in PaneQueue and updates information accordingly.
		 */
        public sealed class View : LinearLayout, WindowConverter.QueueType, AdapterView.IOnItemClickListener, SearchView.IOnQueryTextListener
        {
            /// <summary>
            /// Adapter for the main list. data holds the rows currently shown. On the first filter
            /// run the unfiltered rows are kept in _originalData, and later runs filter from that
            /// snapshot until Clear drops it. After every publish it rebuilds the section index and
            /// hands it to the subscribed delegate.
            /// </summary>
            public class ListAdapter : BaseAdapter, IFilterable
            {
                public class ListFilter : Filter
                {
                    private readonly ListAdapter adapter;
                    private MethodInvoker filter;

                    public ListFilter(ListAdapter adapter)
                    {
                        this.adapter = adapter;
                    }

                    public void SetFilter(MethodInvoker filter)
                    {
                        this.filter = filter;
                    }

                    /// <summary>
                    /// Builds the visible subset from the snapshot. The criteria come from the
                    /// MethodInvoker set through SetFilter rather than from constraint. A row is
                    /// added when constraintOK holds after all search pieces are checked and either
                    /// groupOK holds or filter.OrderOptions is false.
                    /// </summary>
                    protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
                    {
                        FilterResults returnObj = new FilterResults();

                        List<ToolboxSite> filteredData = new List<ToolboxSite>();
                        List<ToolboxSite> originalData = adapter._originalData;
                        // The snapshot taken here holds the rows present at the first filter run.
                        // Rows added later through AddAll go only into data, which is why
                        // OnContentsChanged clears the adapter, resetting the snapshot, before
                        // adding rows.
                        if (originalData == null) { originalData = adapter.data; adapter._originalData = originalData; }
                        if (filter == null)
                        {
                            // With no filter object set, the result is a fresh FilterResults with
                            // nothing filled in.
                            return returnObj;
                        }

                        // The search text is split on separator characters built from looked-up
                        // values. splitEmpty records the ControlLayout.UnregisterIcon test of the
                        // first piece against "", and that flag later chooses between per-field
                        // prefix matching and a substring test on the whole text.
                        string buffer = filter.PrintPartition;
                        char[] separators = DialogLayout.UnregisterIcon(MenuItemHelper.UnregisterIcon(58474));
                        separators[MenuItemHelper.UnregisterIcon(58478)] = (char)MenuItemHelper.UnregisterIcon(58482);
                        string[] mGroupSplitString = buffer.Split(separators);
                        bool splitEmpty = ControlLayout.UnregisterIcon(mGroupSplitString[MenuItemHelper.UnregisterIcon(58486)], "");

                        Dictionary<MelveRix.SolbenorKeywordSection, List<int>> specifiedTagValues = new Dictionary<MelveRix.SolbenorKeywordSection, List<int>>();
                        if (filter.UnregisterIcon != null)
                        {
                            // For each tag entry, this counts entries with the same OrderOptions
                            // key whose HideResource is set. The entry's PrintPartition is
                            // recorded under that key only when the count is non-zero and entry.nw
                            // is true. The inner scan makes this quadratic in the number of tags,
                            // and a repeated value is recorded again.
                            foreach (EmulatorAttribute entry in filter.UnregisterIcon)
                            {
                                // Count target groups that have this bookmark set.
                                int count = MenuItemHelper.UnregisterIcon(58490);
                                for (int x = MenuItemHelper.UnregisterIcon(58494); x < filter.UnregisterIcon.Count; x += MenuItemHelper.UnregisterIcon(58502))
                                {
                                    if (filter.UnregisterIcon[x].OrderOptions == entry.OrderOptions)
                                    {
                                        if (filter.UnregisterIcon[x].HideResource)
                                        {
                                            count += MenuItemHelper.UnregisterIcon(58498);
                                        }
                                    }
                                }

                                if (count != 0 && entry.nw)
                                {
                                    if (!specifiedTagValues.ContainsKey(entry.OrderOptions))
                                    {
                                        specifiedTagValues.Add(entry.OrderOptions, new List<int>());
                                    }
                                    specifiedTagValues[entry.OrderOptions].Add(entry.PrintPartition);
                                }
                            }
                        }

                        // Rows are examined only when the snapshot holds more rows than a
                        // looked-up threshold; otherwise the result stays empty.
                        if (originalData.Count > MenuItemHelper.UnregisterIcon(58506))
                        {
                            // groupOK and allTrue start from looked-up flags. For each selected
                            // tag key, allTrue is reset, then changed when the row's mw contains
                            // any of that key's values, and groupOK changes when allTrue is false
                            // afterwards. Once groupOK is false, the remaining keys are skipped.
                            foreach (ToolboxSite trackData in originalData)
                            {
                                // Check bookmarks
                                bool groupOK = (byte)MenuItemHelper.UnregisterIcon(58510) != 0;
                                bool allTrue = (byte)MenuItemHelper.UnregisterIcon(58514) != 0;
                                foreach (MelveRix.SolbenorKeywordSection specTagKey in specifiedTagValues.Keys)
                                {
                                    if (!groupOK) { break; }  // Break if previous tag yielded no match.

                                    allTrue = (byte)MenuItemHelper.UnregisterIcon(58518) != 0;
                                    foreach (int specTagValueEntry in specifiedTagValues[specTagKey])
                                    {
                                        if (trackData.mw.Contains(specTagValueEntry))
                                        {
                                            allTrue = (byte)MenuItemHelper.UnregisterIcon(58522) != 0;
                                            break;
                                        }
                                    }
                                    if (!allTrue) { groupOK = (byte)MenuItemHelper.UnregisterIcon(58526) != 0; }
                                }

                                // Check title and more
                                bool constraintOK = (byte)MenuItemHelper.UnregisterIcon(58530) != 0;
                                // WindowScope.UnregisterIcon builds fields from the row's
                                // OrderOptions, PrintPartition and HideResource with a
                                // ServerInvoker text between them. It is then split into db with
                                // another separator set, so each search piece can be tested per
                                // field or against the whole text.
                                string[] parts = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(58534));
                                parts[MenuItemHelper.UnregisterIcon(58538)] = trackData.OrderOptions;
                                parts[MenuItemHelper.UnregisterIcon(58542)] = ServerInvoker.UnregisterIcon(9661);
                                parts[MenuItemHelper.UnregisterIcon(58546)] = trackData.PrintPartition;
                                parts[MenuItemHelper.UnregisterIcon(58550)] = ServerInvoker.UnregisterIcon(9661);
                                parts[MenuItemHelper.UnregisterIcon(58554)] = trackData.HideResource;
                                string fields = WindowScope.UnregisterIcon(parts);
                                char[] fieldSeparators = DialogLayout.UnregisterIcon(MenuItemHelper.UnregisterIcon(58558));
                                fieldSeparators[MenuItemHelper.UnregisterIcon(58562)] = (char)MenuItemHelper.UnregisterIcon(58566);
                                string[] db = fields.Split(fieldSeparators);
                                // Pieces for which ControlLayout.UnregisterIcon(piece, "") holds
                                // are skipped. In splitEmpty mode a piece needs a field that
                                // begins with it, ignoring case: "ab" matches the field "Abcd"
                                // because "abcd".IndexOf("ab") is 0, but not "cab", where it is 1.
                                // Otherwise the piece may occur anywhere in the whole lower-cased
                                // fields text.
                                for (int i = MenuItemHelper.UnregisterIcon(58570); i < (int)MenuFactory.UnregisterIcon(mGroupSplitString); i += MenuItemHelper.UnregisterIcon(58598))
                                {
                                    string constraintCurrent = mGroupSplitString[i];

                                    // Check constraint (if any)
                                    if (!ControlLayout.UnregisterIcon(constraintCurrent, ""))
                                    {
                                        if (splitEmpty)
                                        {
                                            bool tagMatch = (byte)MenuItemHelper.UnregisterIcon(58574) != 0;
                                            for (int j = MenuItemHelper.UnregisterIcon(58578); j < (int)MenuFactory.UnregisterIcon(db); j += MenuItemHelper.UnregisterIcon(58586))
                                            {
                                                if (db[j].ToLower().IndexOf(constraintCurrent.ToString().ToLower()) == 0)
                                                {
                                                    tagMatch = (byte)MenuItemHelper.UnregisterIcon(58582) != 0;
                                                    break;
                                                }
                                            }
                                            if (!tagMatch) { constraintOK = (byte)MenuItemHelper.UnregisterIcon(58590) != 0; }
                                        }
                                        else if (!fields.ToLower().Contains(constraintCurrent.ToString().ToLower()))
                                        {
                                            constraintOK = (byte)MenuItemHelper.UnregisterIcon(58594) != 0;
                                        }
                                    }
                                }

                                // If both are true add to filter collection
                                if (constraintOK)
                                {
                                    // The tag result matters only when filter.OrderOptions is
                                    // true. When it is false, every row that passes the text
                                    // checks is kept.
                                    if (groupOK || !filter.OrderOptions)
                                    {
                                        filteredData.Add(trackData);
                                    }
                                }
                            }
                        }

                        // Rows cross into Java as objects wrapped by
                        // ConfigEventArgs.PrintPartition and are unwrapped with
                        // ConfigEventArgs.UnregisterIcon in PublishResults. Count is the number of
                        // kept rows.
                        returnObj.Values = Java.Lang.Object.FromArray(filteredData.Select<ToolboxSite, Java.Lang.Object>(r => ConfigEventArgs.PrintPartition<ToolboxSite>(r)).ToArray());
                        returnObj.Count = filteredData.Count;

                        return returnObj;
                    }

                    /// <summary>
                    /// Replaces the visible rows and rebuilds the sections. It does not call
                    /// NotifyDataSetChanged itself; with a model attached, the redraw comes through
                    /// RefreshSections, View.SectionsRefreshed, OnSettingsChanged and
                    /// SetScaleFactor. Both constraint and results are disposed here, so neither
                    /// may be used after this call.
                    /// </summary>
                    protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
                    {
                        using (Java.Lang.Object values = results.Values)
                        {
                            adapter.data = values.ToArray<Java.Lang.Object>().Select(r => ConfigEventArgs.UnregisterIcon<ToolboxSite>(r)).ToList();
                        }
                        adapter.RefreshSections();
                        constraint.Dispose();
                        results.Dispose();
                    }
                }

                public delegate void Delegate(List<ActivityTable> index, DeviceQueue indexType);

                private readonly Context Context;
                private List<ToolboxSite> data;
                private List<ToolboxSite> _originalData;
                /// <summary>
                /// Sections rebuilt by RefreshSections. View's IndexAdapter is filled with these
                /// same ActivityTable objects, so a position in the index bar is also a position in
                /// this list.
                /// </summary>
                public List<ActivityTable> index;
                /// <summary>
                /// Multiplies row widths and text sizes in GetView. SetScaleFactor replaces it and
                /// redraws the rows.
                /// </summary>
                private double scaleFactor;
                /// <summary>
                /// Chooses the section pattern and several widths. SetIndexType only stores it, and
                /// it takes effect at the next RefreshSections or row bind.
                /// </summary>
                private DeviceQueue indexType;
                /// <summary>
                /// Holds one section pattern per index type. RefreshSections picks an entry by
                /// indexType minus a looked-up offset, so the enum values must line up with this
                /// array.
                /// </summary>
                private string[] regIndex;
                private int baseFont;
                private int baseWidth;
                private int padding;
                /// <summary>
                /// Ratio of ProcessResolver.UnregisterIcon to a looked-up value. baseFont,
                /// baseWidth and padding are resource dimensions scaled by it.
                /// </summary>
                private float dpiCorrection;

                private Delegate sectionsRefreshedDelegate;

                public Android.Widget.Filter Filter { get; private set; }

                /// <summary>
                /// Builds the pattern table, then fills placeholders in several patterns with
                /// localised resource strings. Each replacement reads one entry and writes one
                /// entry, which need not be the same slot. Filter is created here before any use.
                /// After construction only scaleFactor, indexType and the data lists change.
                /// </summary>
                public ListAdapter(Context context, List<ToolboxSite> objects)
                {
                    string[] patterns = RegistryConverter.UnregisterIcon(MenuItemHelper.UnregisterIcon(57906));
                    patterns[MenuItemHelper.UnregisterIcon(57910)] = ServerInvoker.UnregisterIcon(1730681);
                    patterns[MenuItemHelper.UnregisterIcon(57914)] = ServerInvoker.UnregisterIcon(1730770);
                    patterns[MenuItemHelper.UnregisterIcon(57918)] = ServerInvoker.UnregisterIcon(1730904);
                    patterns[MenuItemHelper.UnregisterIcon(57922)] = ServerInvoker.UnregisterIcon(1731015);
                    patterns[MenuItemHelper.UnregisterIcon(57926)] = ServerInvoker.UnregisterIcon(1731243);
                    patterns[MenuItemHelper.UnregisterIcon(57930)] = ServerInvoker.UnregisterIcon(1731501);
                    patterns[MenuItemHelper.UnregisterIcon(57934)] = ServerInvoker.UnregisterIcon(1731590);
                    patterns[MenuItemHelper.UnregisterIcon(57938)] = "";
                    patterns[MenuItemHelper.UnregisterIcon(57942)] = ServerInvoker.UnregisterIcon(1731750);
                    this.regIndex = patterns;

                    index = new List<ActivityTable>();
                    this.data = objects;
                    this.Context = context;
                    scaleFactor = MenuItemHelper.ari(57946);
                    dpiCorrection = (float)ProcessResolver.UnregisterIcon / (float)MenuItemHelper.arh(57954);
                    Filter = new ListFilter(this);
                    baseFont = (int)(Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(57958)) * dpiCorrection);
                    baseWidth = (int)(Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(57962)) * dpiCorrection);
                    padding = (int)(Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(57966)) * dpiCorrection);
                    regIndex[MenuItemHelper.UnregisterIcon(57970)] = regIndex[MenuItemHelper.UnregisterIcon(57974)].Replace(ServerInvoker.UnregisterIcon(1731845), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(57978)));
                    regIndex[MenuItemHelper.UnregisterIcon(57982)] = regIndex[MenuItemHelper.UnregisterIcon(57986)].Replace(ServerInvoker.UnregisterIcon(1731845), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(57990)));
                    regIndex[MenuItemHelper.UnregisterIcon(57994)] = regIndex[MenuItemHelper.UnregisterIcon(57998)].Replace(ServerInvoker.UnregisterIcon(1731845), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58002)));
                    regIndex[MenuItemHelper.UnregisterIcon(58006)] = regIndex[MenuItemHelper.UnregisterIcon(58010)].Replace(ServerInvoker.UnregisterIcon(1731845), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58014)));
                    regIndex[MenuItemHelper.UnregisterIcon(58018)] = regIndex[MenuItemHelper.UnregisterIcon(58022)].Replace(ServerInvoker.UnregisterIcon(1731888), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58026)));
                    regIndex[MenuItemHelper.UnregisterIcon(58030)] = regIndex[MenuItemHelper.UnregisterIcon(58034)].Replace(ServerInvoker.UnregisterIcon(1731927), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58038)));
                    regIndex[MenuItemHelper.UnregisterIcon(58042)] = regIndex[MenuItemHelper.UnregisterIcon(58046)].Replace(ServerInvoker.UnregisterIcon(1731970), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58050)));
                    regIndex[MenuItemHelper.UnregisterIcon(58054)] = regIndex[MenuItemHelper.UnregisterIcon(58058)].Replace(ServerInvoker.UnregisterIcon(1732011), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58062)));
                    regIndex[MenuItemHelper.UnregisterIcon(58066)] = regIndex[MenuItemHelper.UnregisterIcon(58070)].Replace(ServerInvoker.UnregisterIcon(1732062), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58074)));
                    regIndex[MenuItemHelper.UnregisterIcon(58078)] = regIndex[MenuItemHelper.UnregisterIcon(58082)].Replace(ServerInvoker.UnregisterIcon(1731845), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58086)));
                    regIndex[MenuItemHelper.UnregisterIcon(58090)] = regIndex[MenuItemHelper.UnregisterIcon(58094)].Replace(ServerInvoker.UnregisterIcon(1732101), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58098)));
                    regIndex[MenuItemHelper.UnregisterIcon(58102)] = regIndex[MenuItemHelper.UnregisterIcon(58106)].Replace(ServerInvoker.UnregisterIcon(1732142), Context.Resources.GetString(MenuItemHelper.UnregisterIcon(58110)));
                }

                /// <summary>
                /// Holds a single subscriber, and a new call replaces the old one. RefreshSections
                /// invokes it without a null check, so it must be set before the first filter
                /// publish, as View's constructor does.
                /// </summary>
                public void Subscribe(Delegate del)
                {
                    sectionsRefreshedDelegate = del;
                }

                /// <summary>
                /// Asks the list to redraw every row so the new factor reaches the sizes computed
                /// in GetView.
                /// </summary>
                public void SetScaleFactor(double scaleFactor)
                {
                    this.scaleFactor = scaleFactor;
                    this.NotifyDataSetChanged();
                }

                /// <summary>
                /// Both getters index data, the filtered rows, so positions refer to the current
                /// filter result and throw ArgumentOutOfRangeException past its end.
                /// </summary>
                public override Java.Lang.Object GetItem(int position)
                {
                    return data[position];
                }

                public ToolboxSite GetListItem(int position)
                {
                    return data[position];
                }

                /// <summary>
                /// The id is the position itself, so ids change whenever filtering changes the
                /// rows.
                /// </summary>
                public override long GetItemId(int position)
                {
                    return position;
                }

                public override int Count
                {
                    get { return data.Count; }
                }

                /// <summary>
                /// Scans the visible rows linearly, comparing each row's UnregisterIcon with id.
                /// The found index is adjusted by a looked-up offset, and a looked-up fallback is
                /// returned when no row matches.
                /// </summary>
                public int GetPositionById(int id)
                {
                    int index = MenuItemHelper.UnregisterIcon(57230);
                    while (index < data.Count)
                    {
                        if (data[index].UnregisterIcon == id)
                        {
                            return index + MenuItemHelper.UnregisterIcon(57234);
                        }

                        index += MenuItemHelper.UnregisterIcon(57238);
                    }

                    return MenuItemHelper.UnregisterIcon(57242);
                }

                /// <summary>
                /// Replaces data with a new list and drops the snapshot, so the next filter run
                /// takes a fresh one. It does not notify the list view.
                /// </summary>
                public void Clear()
                {
                    data = new List<ToolboxSite>();
                    index.Clear();
                    if (_originalData != null)
                    {
                        _originalData = null;
                    }
                }

                /// <summary>
                /// Concat builds a new list instead of appending in place. A snapshot already taken
                /// keeps its old rows, and only data grows.
                /// </summary>
                public void AddAll(List<ToolboxSite> objects)
                {
                    data = data.Concat(objects).ToList();
                }

                public void SetIndexType(DeviceQueue type)
                {
                    indexType = type;
                }

                /// <summary>
                /// Relies on Filter being the ListFilter created in the constructor. The object is
                /// only stored and is used on the next InvokeFilter.
                /// </summary>
                public void SetFilter(MethodInvoker filter)
                {
                    ((ListFilter)Filter).SetFilter(filter);
                }

                /// <summary>
                /// Builds a row once and reuses it. The FindViewById calls below find the child
                /// views by the ids given at creation, so the two sets of ids must agree. Widths,
                /// sizes, texts and visibility are set again on every bind because a recycled row
                /// still carries the previous row's state.
                /// </summary>
                public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
                {
                    LinearLayout v = convertView as LinearLayout;

                    if (v == null)
                    {
                        v = new LinearLayout(Context);
                        v.Orientation = (Android.Widget.Orientation)MenuItemHelper.UnregisterIcon(57246);

                        RelativeLayout r = new RelativeLayout(Context);
                        LinearLayout ll = new LinearLayout(Context);

                        RelativeLayout.LayoutParams paramsRelative = new RelativeLayout.LayoutParams(MenuItemHelper.UnregisterIcon(57250), MenuItemHelper.UnregisterIcon(57254));
                        paramsRelative.AddRule((LayoutRules)MenuItemHelper.UnregisterIcon(57258));
                        ll.LayoutParameters = paramsRelative;
                        ll.Orientation = (Android.Widget.Orientation)MenuItemHelper.UnregisterIcon(57262);

                        TextView titleView = new TextView(Context);
                        // Title, subtitle, detail, count and mark views start at baseWidth with a
                        // weight. GetView later replaces the widths of several of them on every
                        // bind.
                        titleView.LayoutParameters = new LinearLayout.LayoutParams(baseWidth, MenuItemHelper.UnregisterIcon(57266), MenuItemHelper.arh(57270));
                        titleView.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57274), baseFont);
                        titleView.SetPadding((int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(57278)), padding, MenuItemHelper.UnregisterIcon(57282), padding);
                        titleView.Id = MenuItemHelper.UnregisterIcon(57286);
                        titleView.SetTextColor(Context.Resources.GetColor(MenuItemHelper.UnregisterIcon(57290)));
                        titleView.Ellipsize = TextUtils.TruncateAt.End;
                        titleView.SetSingleLine(MenuItemHelper.UnregisterIcon(57294) != 0);
                        titleView.SetTextIsSelectable(MenuItemHelper.UnregisterIcon(57298) != 0);

                        TextView subtitleView = new TextView(Context);
                        subtitleView.LayoutParameters = new LinearLayout.LayoutParams(baseWidth, MenuItemHelper.UnregisterIcon(57302), MenuItemHelper.arh(57306));
                        subtitleView.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57310), baseFont);
                        subtitleView.SetPadding(padding, padding, MenuItemHelper.UnregisterIcon(57314), padding);
                        subtitleView.Id = MenuItemHelper.UnregisterIcon(57318);
                        subtitleView.SetTextColor(Context.Resources.GetColor(MenuItemHelper.UnregisterIcon(57322)));
                        subtitleView.Ellipsize = TextUtils.TruncateAt.End;
                        subtitleView.SetSingleLine(MenuItemHelper.UnregisterIcon(57326) != 0);
                        subtitleView.SetTextIsSelectable(MenuItemHelper.UnregisterIcon(57330) != 0);

                        TextView detailView = new TextView(Context);
                        detailView.LayoutParameters = new LinearLayout.LayoutParams(baseWidth, MenuItemHelper.UnregisterIcon(57334), MenuItemHelper.arh(57338));
                        detailView.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57342), baseFont);
                        detailView.SetPadding(padding, padding, MenuItemHelper.UnregisterIcon(57346), padding);
                        detailView.Id = MenuItemHelper.UnregisterIcon(57350);
                        detailView.SetTextColor(Context.Resources.GetColor(MenuItemHelper.UnregisterIcon(57354)));
                        detailView.Ellipsize = TextUtils.TruncateAt.End;
                        detailView.SetSingleLine(MenuItemHelper.UnregisterIcon(57358) != 0);
                        detailView.SetTextIsSelectable(MenuItemHelper.UnregisterIcon(57362) != 0);

                        TextView indexView = new TextView(Context);
                        indexView.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(57366), MenuItemHelper.UnregisterIcon(57370));
                        indexView.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57374), (int)(baseFont * MenuItemHelper.ari(57378)));
                        indexView.SetPadding(MenuItemHelper.UnregisterIcon(57386), MenuItemHelper.UnregisterIcon(57390), MenuItemHelper.UnregisterIcon(57394), MenuItemHelper.UnregisterIcon(57398));
                        indexView.Id = MenuItemHelper.UnregisterIcon(57402);
                        indexView.SetTextColor(Context.Resources.GetColor(MenuItemHelper.UnregisterIcon(57406)));
                        indexView.SetTypeface(null, (TypefaceStyle)MenuItemHelper.UnregisterIcon(57410));
                        indexView.Ellipsize = TextUtils.TruncateAt.End;
                        indexView.SetSingleLine(MenuItemHelper.UnregisterIcon(57414) != 0);
                        indexView.SetTextIsSelectable(MenuItemHelper.UnregisterIcon(57418) != 0);

                        TextView countView = new TextView(Context);
                        countView.LayoutParameters = new LinearLayout.LayoutParams(baseWidth, MenuItemHelper.UnregisterIcon(57422), MenuItemHelper.arh(57426));
                        countView.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57430), baseFont);
                        countView.SetPadding(MenuItemHelper.UnregisterIcon(57434), padding, MenuItemHelper.UnregisterIcon(57438), padding);
                        countView.Id = MenuItemHelper.UnregisterIcon(57442);
                        countView.Ellipsize = TextUtils.TruncateAt.End;
                        countView.SetSingleLine(MenuItemHelper.UnregisterIcon(57446) != 0);
                        countView.SetTextIsSelectable(MenuItemHelper.UnregisterIcon(57450) != 0);

                        TextView markView = new TextView(Context);
                        markView.LayoutParameters = new LinearLayout.LayoutParams(baseWidth, MenuItemHelper.UnregisterIcon(57454), MenuItemHelper.arh(57458));
                        markView.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57462), baseFont);
                        markView.SetPadding(MenuItemHelper.UnregisterIcon(57466), padding, MenuItemHelper.UnregisterIcon(57470), padding);
                        markView.Id = MenuItemHelper.UnregisterIcon(57474);
                        markView.Ellipsize = TextUtils.TruncateAt.End;
                        markView.SetSingleLine(MenuItemHelper.UnregisterIcon(57478) != 0);
                        markView.SetTextIsSelectable(MenuItemHelper.UnregisterIcon(57482) != 0);

                        ImageView underlineView = new ImageView(Context);
                        underlineView.SetBackgroundResource(MenuItemHelper.UnregisterIcon(57486));
                        underlineView.Id = MenuItemHelper.UnregisterIcon(57490);
                        underlineView.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(57494), (int)Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(57498)));

                        // Child order fixes the layout: the underline view comes first, then the
                        // inner layout holding the title, count, mark, subtitle, detail and index
                        // views in that order.
                        v.AddView(underlineView);

                        v.AddView(r);
                        r.AddView(ll);
                        ll.AddView(titleView);
                        ll.AddView(countView);
                        ll.AddView(markView);
                        ll.AddView(subtitleView);
                        ll.AddView(detailView);
                        ll.AddView(indexView);
                    }

                    // With an empty list nothing is bound, and the bare row is returned.
                    if (Count == 0)
                    {
                        return v;  // Empty list - adapter being cleared, at start of activity.
                    }

                    TextView t1 = v.FindViewById<TextView>(MenuItemHelper.UnregisterIcon(57502));
                    TextView t2 = v.FindViewById<TextView>(MenuItemHelper.UnregisterIcon(57506));
                    TextView t3 = v.FindViewById<TextView>(MenuItemHelper.UnregisterIcon(57510));
                    TextView t4 = v.FindViewById<TextView>(MenuItemHelper.UnregisterIcon(57514));
                    TextView t5 = v.FindViewById<TextView>(MenuItemHelper.UnregisterIcon(57518));
                    TextView t6 = v.FindViewById<TextView>(MenuItemHelper.UnregisterIcon(57522));
                    ImageView u = v.FindViewById<ImageView>(MenuItemHelper.UnregisterIcon(57530));

                    // foo is a width factor chosen from looked-up values by indexType, with one
                    // index type overriding it. divisor changes only for one Connect family value
                    // and applies to t1 alone. For example, with foo = 1, scaleFactor = 1.5 and
                    // baseWidth = 100, t5's width is 150 times its own ari factor, truncated to
                    // int.
                    double foo = ((int)indexType == MenuItemHelper.UnregisterIcon(57534) || (int)indexType == MenuItemHelper.UnregisterIcon(57538) || (int)indexType == MenuItemHelper.UnregisterIcon(57542)) ? MenuItemHelper.ari(57554) : MenuItemHelper.ari(57546);
                    if ((int)indexType == MenuItemHelper.UnregisterIcon(57562))
                    {
                        foo = MenuItemHelper.ari(57566);
                    }
                    float divisor = MenuItemHelper.arh(57574);
                    MelveRix.SolbenorFamilyId fo2re = GetListItem(position).Connect;
                    if ((int)fo2re == MenuItemHelper.UnregisterIcon(57578)) { divisor = MenuItemHelper.arh(57582); }
                    t1.LayoutParameters = new LinearLayout.LayoutParams((int)(foo * scaleFactor * baseWidth * MenuItemHelper.ari(57586) * divisor), MenuItemHelper.UnregisterIcon(57594), MenuItemHelper.arh(57598));
                    t5.LayoutParameters = new LinearLayout.LayoutParams((int)(foo * scaleFactor * baseWidth * MenuItemHelper.ari(57602)), MenuItemHelper.UnregisterIcon(57610), MenuItemHelper.arh(57614));
                    t6.LayoutParameters = new LinearLayout.LayoutParams((int)(foo * scaleFactor * baseWidth * MenuItemHelper.ari(57618)), MenuItemHelper.UnregisterIcon(57626), MenuItemHelper.arh(57630));
                    t2.LayoutParameters = new LinearLayout.LayoutParams((int)((int)indexType == MenuItemHelper.UnregisterIcon(57634) ? baseWidth * MenuItemHelper.ari(57638) : baseWidth), MenuItemHelper.UnregisterIcon(57646), MenuItemHelper.arh(57650));
                    t3.LayoutParameters = new LinearLayout.LayoutParams(baseWidth, MenuItemHelper.UnregisterIcon(57654), MenuItemHelper.arh(57658));
                    t1.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57662), (int)(scaleFactor * baseFont));
                    t2.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57666), (int)(scaleFactor * baseFont));
                    t3.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57670), (int)(scaleFactor * baseFont));
                    t4.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57674), (int)(scaleFactor * baseFont * MenuItemHelper.ari(57678)));
                    t5.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57686), (int)(scaleFactor * baseFont));
                    t6.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(57690), (int)(scaleFactor * baseFont));

                    // The regex from ServerInvoker is run on OrderOptions. With fewer matches than
                    // a looked-up count, the whole text goes to t1. Otherwise the captured group
                    // and another ServerInvoker text are removed from the title, t1 gets new
                    // layout parameters, and the captured group is shown in t4.
                    MatchCollection someMatch = new Regex(ServerInvoker.UnregisterIcon(1730579)).Matches(GetListItem(position).OrderOptions);
                    t4.Text = "";  // Clear index.
                    if (someMatch.Count < MenuItemHelper.UnregisterIcon(57694))
                    {
                        t1.Text = GetListItem(position).OrderOptions;
                    }
                    else
                    {
                        t1.Text = GetListItem(position).OrderOptions.Replace(someMatch[MenuItemHelper.UnregisterIcon(57698)].Groups[MenuItemHelper.UnregisterIcon(57702)].Value, "").Replace(ServerInvoker.UnregisterIcon(1730634), "");
                        t1.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(57706), MenuItemHelper.UnregisterIcon(57710));
                        t4.Text = someMatch[MenuItemHelper.UnregisterIcon(57714)].Groups[MenuItemHelper.UnregisterIcon(57718)].Value;
                    }
                    t2.Text = GetListItem(position).PrintPartition;
                    t3.Text = GetListItem(position).HideResource;
                    // Later checks overwrite earlier ones, so when CloseConfig holds several of
                    // the tested values, the last matching check decides t5's text.
                    t5.Text = "";  // If there is no start we show no text, and also avoid potential ghosting issues.
                    if (GetListItem(position).CloseConfig.Contains(MenuItemHelper.UnregisterIcon(57722)))
                    {
                        t5.Text = ServerInvoker.UnregisterIcon(1721500);
                    }
                    if (GetListItem(position).CloseConfig.Contains(MenuItemHelper.UnregisterIcon(57726)))
                    {
                        t5.Text = ServerInvoker.UnregisterIcon(1730637);
                    }
                    if (GetListItem(position).CloseConfig.Contains(MenuItemHelper.UnregisterIcon(57730)))
                    {
                        t5.Text = ServerInvoker.UnregisterIcon(1730642);
                    }
                    t6.Text = "";  // If there is no start we show no text, and also avoid potential ghosting issues.
                    if (GetListItem(position).CloseConfig.Contains(MenuItemHelper.UnregisterIcon(57734)))
                    {
                        // t6 was just set to "", so RegistryAttribute.UnregisterIcon combines ""
                        // with the ServerInvoker text.
                        t6.Text = RegistryAttribute.UnregisterIcon(t6.Text, ServerInvoker.UnregisterIcon(1720029));
                    }

                    // Visibility depends on each view's text after binding and on the row's
                    // Connect value or the adapter's indexType, which is why it is set after the
                    // texts.
                    t2.Visibility = (ViewStates)(ControlLayout.UnregisterIcon(t2.Text, "") || (int)fo2re == MenuItemHelper.UnregisterIcon(57738) || (int)fo2re == MenuItemHelper.UnregisterIcon(57742) ? MenuItemHelper.UnregisterIcon(57750) : MenuItemHelper.UnregisterIcon(57746));
                    t3.Visibility = (ViewStates)(ControlLayout.UnregisterIcon(t3.Text, "") || (int)fo2re == MenuItemHelper.UnregisterIcon(57754) || (int)fo2re == MenuItemHelper.UnregisterIcon(57758) || (int)fo2re == MenuItemHelper.UnregisterIcon(57762) ? MenuItemHelper.UnregisterIcon(57770) : MenuItemHelper.UnregisterIcon(57766));
                    t4.Visibility = (ViewStates)(ControlLayout.UnregisterIcon(t4.Text, "") ? MenuItemHelper.UnregisterIcon(57778) : MenuItemHelper.UnregisterIcon(57774));
                    t5.Visibility = (ViewStates)((int)indexType != MenuItemHelper.UnregisterIcon(57782) ? MenuItemHelper.UnregisterIcon(57790) : MenuItemHelper.UnregisterIcon(57786));
                    t6.Visibility = (ViewStates)((int)indexType != MenuItemHelper.UnregisterIcon(57794) ? MenuItemHelper.UnregisterIcon(57802) : MenuItemHelper.UnregisterIcon(57798));

                    // Show the underline if there's an index mark for the current position
                    int indexPosition = MenuItemHelper.UnregisterIcon(57806);
                    // Scans the section list linearly on every bind. indexPosition ends equal to
                    // index.Count when no section starts at this row.
                    while (indexPosition < index.Count && index[indexPosition].aeb != position)
                    {
                        indexPosition += MenuItemHelper.UnregisterIcon(57810);
                    }

                    // The underline's visibility is chosen between two looked-up values by whether
                    // a section starts at this row and whether position exceeds a looked-up value.
                    u.Visibility = (ViewStates)(indexPosition != index.Count && position > MenuItemHelper.UnregisterIcon(57814) ? MenuItemHelper.UnregisterIcon(57822) : MenuItemHelper.UnregisterIcon(57818));

                    return v;
                }

                /// <summary>
                /// Rebuilds the section list from the visible rows, in row order, and passes it to
                /// the subscriber. A row opens a new entry when FunctionDesigner.UnregisterIcon
                /// holds for buffer, the previous label, and the row's captured value.
                /// </summary>
                private void RefreshSections()
                {
                    // update our own list
                    index.Clear();

                    // Don't do this if the indexType is no index
                    if (indexType == DeviceQueue.SOURCETYPE_NO_INDEX)
                    {
                        // The subscriber is still called for the no-index type, with the now-empty
                        // list, so the View can update its index bar.
                        sectionsRefreshedDelegate(index, indexType);
                        return;
                    }

                    // The regex is built once per rebuild and reused for every row.
                    Regex r = new Regex(regIndex[(int)indexType - MenuItemHelper.UnregisterIcon(57826)]);
                    string buffer = "";
                    Dictionary<string, int> yearBuffer = new Dictionary<string, int>();
                    for (int i = MenuItemHelper.UnregisterIcon(57830); i < Count; i += MenuItemHelper.UnregisterIcon(57902))
                    {
                        // Extract the field of interest
                        ToolboxSite dataLine = data[i];
                        // Only OrderOptions is searched. A row whose match count is not above a
                        // looked-up value adds no section.
                        MatchCollection someMatch = r.Matches(dataLine.OrderOptions);

                        if (someMatch.Count > MenuItemHelper.UnregisterIcon(57834))
                        {
                            // Add new section marks
                            if (FunctionDesigner.UnregisterIcon(buffer, someMatch[MenuItemHelper.UnregisterIcon(57838)].Groups[MenuItemHelper.UnregisterIcon(57842)].Value))
                            {
                                ActivityTable entry = new ActivityTable();
                                if (ControlLayout.UnregisterIcon(someMatch[MenuItemHelper.UnregisterIcon(57846)].Groups[MenuItemHelper.UnregisterIcon(57850)].Value, ServerInvoker.UnregisterIcon(1730649)))
                                {
                                    entry.label = ServerInvoker.UnregisterIcon(1721500);
                                }
                                else
                                {
                                    entry.label = someMatch[MenuItemHelper.UnregisterIcon(57854)].Groups[MenuItemHelper.UnregisterIcon(57858)].Value;
                                }
                                // aeb records the row index in the visible list. OnItemClick
                                // scrolls to it, and GetView uses it for the underline.
                                entry.aeb = i;
                                entry.aed = MenuItemHelper.UnregisterIcon(57862) != 0;

                                // For one index type, the first entry whose leading substring has
                                // not been seen before is recorded in yearBuffer with its section
                                // position and gets a different aed value. Substring throws
                                // ArgumentOutOfRangeException for labels shorter than the
                                // looked-up length.
                                if ((int)indexType == MenuItemHelper.UnregisterIcon(57866))
                                {
                                    if (!yearBuffer.ContainsKey(entry.label.Substring(MenuItemHelper.UnregisterIcon(57870), MenuItemHelper.UnregisterIcon(57874))))
                                    {
                                        yearBuffer[entry.label.Substring(MenuItemHelper.UnregisterIcon(57878), MenuItemHelper.UnregisterIcon(57882))] = index.Count<ActivityTable>();
                                        entry.aed = MenuItemHelper.UnregisterIcon(57886) != 0;
                                    }
                                }
                                // For another type, aed changes when ControlLayout.UnregisterIcon
                                // matches the label against one of three ServerInvoker texts; one
                                // of them is compared with the lower-cased label.
                                if ((int)indexType == MenuItemHelper.UnregisterIcon(57890))
                                {
                                    if (ControlLayout.UnregisterIcon(entry.label, ServerInvoker.UnregisterIcon(1730666)) || (ControlLayout.UnregisterIcon(entry.label.ToLower(), ServerInvoker.UnregisterIcon(1730671)) || ControlLayout.UnregisterIcon(entry.label, ServerInvoker.UnregisterIcon(1730676))))
                                    {
                                        entry.aed = MenuItemHelper.UnregisterIcon(57894) != 0;
                                    }
                                }
                                if ((int)indexType == MenuItemHelper.UnregisterIcon(57898))
                                {
                                    entry.label = ServerInvoker.UnregisterIcon(9661);
                                }
                                index.Add(entry);

                                // buffer keeps the label after any replacement made above. For
                                // types that rewrite the label, the next row's captured value is
                                // therefore compared with the rewritten text.
                                buffer = entry.label;
                            }
                        }
                    }

                    sectionsRefreshedDelegate(index, indexType);
                }
            }

            /// <summary>
            /// Adapter for the index bar. It renders each ActivityTable label in a single-line
            /// monospace TextView.
            /// </summary>
            public class IndexAdapter : ArrayAdapter<ActivityTable>
            {
                private double scaleFactor;
                private int baseFont;

                public IndexAdapter(Context context, List<ActivityTable> objects)
                    : base(context, MenuItemHelper.UnregisterIcon(58170), objects)
                {
                    scaleFactor = MenuItemHelper.ari(58174);
                    // scaleFactor starts at a looked-up value until SetScaleFactor is called.
                    // baseFont is a resource dimension scaled by ProcessResolver.UnregisterIcon
                    // over a looked-up value, like ListAdapter's sizes.
                    baseFont = (int)(this.Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(58182)) * (float)ProcessResolver.UnregisterIcon / (float)MenuItemHelper.arh(58186));
                }

                public void SetScaleFactor(double scaleFactor)
                {
                    // Maps the raw list scale to an index scale as (s − a) / b + c, using three
                    // looked-up values. This is the same shape View.OnSettingsChanged uses for the
                    // index bar width; View passes the raw factor and this adapter converts it.
                    this.scaleFactor = (scaleFactor - MenuItemHelper.ari(58114)) / MenuItemHelper.ari(58122) + MenuItemHelper.ari(58130);
                    this.NotifyDataSetChanged();
                }

                public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
                {
                    TextView v = convertView as TextView;

                    if (v == null)
                    {
                        v = new TextView(this.Context);
                        v.SetTypeface(Typeface.Monospace, (TypefaceStyle)MenuItemHelper.UnregisterIcon(58138));
                        v.Gravity = (GravityFlags)MenuItemHelper.UnregisterIcon(58142);
                        v.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(58146), baseFont);
                        v.SetTextColor(this.Context.Resources.GetColor(MenuItemHelper.UnregisterIcon(58150)));
                        v.SetSingleLine(MenuItemHelper.UnregisterIcon(58154) != 0);
                    }

                    if (Count == 0) { return v; }

                    // The top padding is reset on every bind, so a recycled view does not keep the
                    // extra padding of an earlier section.
                    v.SetPadding(v.PaddingLeft, MenuItemHelper.UnregisterIcon(58158), v.PaddingRight, v.PaddingBottom);
                    v.Text = GetItem(position).label;
                    int paddingFix = Context.Resources.GetDimensionPixelSize(MenuItemHelper.UnregisterIcon(58162));

                    // Entries with aed set get a looked-up dimension as top padding, except the
                    // first entry, which keeps the value just reset.
                    if (GetItem(position).aed && position != 0)
                    {
                        v.SetPadding(v.PaddingLeft, paddingFix, v.PaddingRight, v.PaddingBottom);
                    }
                    v.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(58166), (int)(scaleFactor * baseFont));
                    return v;
                }
            }

            /// <summary>
            /// List view that feeds each touch both to the normal ListView handling and to a
            /// GestureDetector with itself as listener. It then routes flings, long presses and
            /// taps to the controller's ClientSettings service.
            /// </summary>
            private class TouchListView : ListView, GestureDetector.IOnGestureListener
            {
                private Context context;
                private GestureDetector gestureDetector;
                private View view;

                public TouchListView(Context context, View view)
                    : base(context)
                {
                    this.context = context;
                    this.view = view;
                    // Passing this makes the list view its own gesture listener, so the On…
                    // methods below receive the detected gestures.
                    gestureDetector = new GestureDetector(this);
                }

                public override bool OnTouchEvent(MotionEvent e)
                {
                    // Both the ListView's own handling and the gesture detector see each event,
                    // and the method returns a looked-up flag.
                    bool returnVal = base.OnTouchEvent(e);
                    bool gestureReturn = gestureDetector.OnTouchEvent(e);
                    return MenuItemHelper.UnregisterIcon(58190) != 0;
                }

                public bool OnDown(MotionEvent e)
                {
                    return MenuItemHelper.UnregisterIcon(58194) != 0;
                }

                public bool OnFling(MotionEvent e1, MotionEvent e2, float vx, float vy)
                {
                    // Without an attached control, flings are ignored. With one, the first event's
                    // position and both velocities go to RebuildOptions.
                    if (view != null && view.control != null)
                    {
                        view.control.CopyNetwork<ClientSettings>().RebuildOptions((int)e1.GetX(), (int)e1.GetY(), (int)vx, (int)vy);
                    }
                    return MenuItemHelper.UnregisterIcon(58198) != 0;
                }

                public void OnLongPress(MotionEvent e)
                {
                    // PointToPosition maps the press point to an adapter position, which is used
                    // as the index into adapter when it names a row.
                    int firstPos = view.listView.PointToPosition((int)e.GetX(), (int)e.GetY());
                    // Presses outside any row give InvalidPosition and are ignored. The row's id
                    // is read by passing the adapter item to TemplateDictionary.UnregisterIcon.
                    if (firstPos != AdapterView.InvalidPosition && view.control != null)
                    {
                        view.control.CopyNetwork<ClientSettings>().CloseCondition(TemplateDictionary.UnregisterIcon(view.adapter.GetItem(firstPos)).UnregisterIcon);
                    }
                }

                public bool OnScroll(MotionEvent e1, MotionEvent e2, float dx, float dy)
                {
                    return MenuItemHelper.UnregisterIcon(58202) != 0;
                }

                public void OnShowPress(MotionEvent e)
                {
                }

                public bool OnSingleTapUp(MotionEvent e)
                {
                    // Same position lookup as for long presses. A position equal to a looked-up
                    // value returns early without reaching the controller.
                    int pos = view.listView.PointToPosition((int)e.GetX(), (int)e.GetY());

                    // Ignore headers
                    if (pos == MenuItemHelper.UnregisterIcon(58206))
                    {
                        return MenuItemHelper.UnregisterIcon(58210) != 0;
                    }

                    if (view.control != null)
                    {
                        view.control.CopyNetwork<ClientSettings>().ReduceSelection(TemplateDictionary.UnregisterIcon(view.adapter.GetItem(pos)).UnregisterIcon);
                    }
                    return MenuItemHelper.UnregisterIcon(58214) != 0;
                }
            }

            /// <summary>
            /// Set by AttachModel and cleared by DetachModel. The search close button,
            /// OnContentsChanged and OnQueryTextChange read it without a null check.
            /// </summary>
            private PaneQueue model;
            /// <summary>
            /// Set once by AttachControl. The gesture and refresh paths check it for null before
            /// calling the controller.
            /// </summary>
            private WindowConverter.NetworkSet control;
            public ListAdapter adapter;
            public IndexAdapter indexAdapter;
            private TouchListView listView;

            private LinearLayout topLayout;
            private LinearLayout listLayout;
            private LinearLayout indexLayout;
            private FrameLayout bottomLayout;
            private SearchView searchView;
            private EditText searchTextEditor;
            private ListView textIndex;
            private ToggleButton filterSwitchButton;
            /// <summary>
            /// Recomputed from its own value on each filterSwitchButton click. OnQueryTextChange
            /// uses it to decide whether the ServerInvoker prefix is added to or cut from the
            /// filter text.
            /// </summary>
            private bool togglePressed;
            private int baseIndexFont;
            private int baseIndexWidth;
            private int baseFont;
            private int padding;

            /// <summary>
            /// Builds the whole tree: topLayout with the search view and filter toggle, a shadow
            /// strip, then bottomLayout. bottomLayout is a frame whose first child is listLayout,
            /// which holds the row list and the index bar. ChangeViewMode relies on that child
            /// order, and views added later by AddRightBottomView come after it.
            /// </summary>
            public View(Context ctx)
                : base(ctx)
            {
                // baseIndexFont, baseIndexWidth and padding are raw resource dimensions. baseFont
                // is scaled by ProcessResolver.UnregisterIcon over a looked-up value, like the
                // adapters' sizes.
                baseIndexFont = (int)base.Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(50809));
                baseIndexWidth = (int)base.Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(50813));
                baseFont = (int)(base.Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(50817)) * ProcessResolver.UnregisterIcon / MenuItemHelper.arh(50821));
                padding = (int)base.Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(50825));

                this.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(50829), MenuItemHelper.UnregisterIcon(50833));
                Orientation = (Android.Widget.Orientation)MenuItemHelper.UnregisterIcon(50837);
                this.DescendantFocusability = (Android.Views.DescendantFocusability)MenuItemHelper.UnregisterIcon(50841);
                base.FocusableInTouchMode = MenuItemHelper.UnregisterIcon(50845) != 0;

                topLayout = new LinearLayout(ctx);
                topLayout.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(50849), MenuItemHelper.UnregisterIcon(50853));
                topLayout.SetGravity((GravityFlags)MenuItemHelper.UnregisterIcon(50857));

                searchView = new SearchView(ctx);
                searchView.SetInputType((InputTypes)MenuItemHelper.UnregisterIcon(50861));
                searchView.SubmitButtonEnabled = MenuItemHelper.UnregisterIcon(50865) != 0;
                searchView.Iconified = MenuItemHelper.UnregisterIcon(50869) != 0;
                searchView.SetImeOptions((Android.Views.InputMethods.ImeAction)MenuItemHelper.UnregisterIcon(50873));
                // The platform search view's inner text field and close button are found by
                // resource name in the package named by ViewCollection.reasonLength. The casts use
                // as and the results are used directly, so these ids must resolve; only the
                // separator view is checked for null.
                int searchTextEditorId = searchView.Context.Resources.GetIdentifier(ServerInvoker.UnregisterIcon(1722305), null, ViewCollection.reasonLength);
                searchTextEditor = searchView.FindViewById(searchTextEditorId) as EditText;
                searchTextEditor.InputType = (InputTypes)MenuItemHelper.UnregisterIcon(50877);
                searchTextEditor.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(50881), baseFont);
                searchTextEditor.Gravity = (GravityFlags)MenuItemHelper.UnregisterIcon(50885);
                // Editor actions with one looked-up action id only clear focus from the search
                // view.
                searchTextEditor.EditorAction += (sender, e) =>
                {
                    if ((int)e.ActionId == MenuItemHelper.UnregisterIcon(50785))
                    {
                        searchView.ClearFocus();
                    }
                };
                searchTextEditor.SetBackgroundColor(Color.Transparent);
                searchView.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(50889), MenuItemHelper.UnregisterIcon(50893), MenuItemHelper.arh(50897));
                searchView.SetGravity((GravityFlags)MenuItemHelper.UnregisterIcon(50901));
                topLayout.SetBackgroundColor(base.Context.Resources.GetColor(MenuItemHelper.UnregisterIcon(50905)));
                topLayout.AddView(searchView);
                searchView.Focusable = MenuItemHelper.UnregisterIcon(50909) != 0;
                searchView.SetQueryHint(base.Context.Resources.GetString(MenuItemHelper.UnregisterIcon(50913)));
                int closeBtnId = searchView.Context.Resources.GetIdentifier(ServerInvoker.UnregisterIcon(1722358), null, ViewCollection.reasonLength);
                ImageView searchCloseButton = searchView.FindViewById(closeBtnId) as ImageView;
                searchCloseButton.SetImageDrawable(this.Resources.GetDrawable(MenuItemHelper.UnregisterIcon(50917)));
                // Clears the filter text in the model before clearing the query, so a model must
                // be attached. Focusable is read into valueHasChanged before ClearFocus, and the
                // input type and focusable state are set again only when it was false. topLayout
                // changes only while the row list is not visible.
                searchCloseButton.Click += (sender, e) =>
                {
                    model.UpdateMenu.PrintPartition = "";
                    bool valueHasChanged = searchView.Focusable;
                    searchView.SetQuery("", MenuItemHelper.UnregisterIcon(50789) != 0);
                    searchView.ClearFocus();
                    if (listView.Visibility != ViewStates.Visible)
                    {
                        topLayout.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50793);
                    }
                    if (!valueHasChanged)
                    {
                        searchView.SetInputType((InputTypes)MenuItemHelper.UnregisterIcon(50797));
                        searchView.Focusable = MenuItemHelper.UnregisterIcon(50801) != 0;
                    }
                };
                int searchSeparatorViewId = searchView.Context.Resources.GetIdentifier(ServerInvoker.UnregisterIcon(1722413), null, ViewCollection.reasonLength);
                Android.Views.View searchSeparatorView = searchView.FindViewById(searchSeparatorViewId);
                if (searchSeparatorView != null)
                {
                    searchSeparatorView.SetBackgroundColor(Color.Transparent);
                }
                this.AddView(topLayout);
                topLayout.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50921);
                ImageView shadow = new ImageView(base.Context);
                shadow.SetBackgroundResource(MenuItemHelper.UnregisterIcon(50925));
                shadow.Id = MenuItemHelper.UnregisterIcon(50929);
                LinearLayout.LayoutParams shadowParams = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(50933), (int)base.Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(50937)));
                shadowParams.BottomMargin = padding;
                shadow.LayoutParameters = shadowParams;
                this.AddView(shadow);
                filterSwitchButton = new ToggleButton(ctx);
                filterSwitchButton.Text = "";
                filterSwitchButton.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(50941), MenuItemHelper.arh(50945));
                filterSwitchButton.SetBackgroundResource(MenuItemHelper.UnregisterIcon(50949));
                // Re-runs OnQueryTextChange with the current query, so the new toggle state
                // reaches the filter at once.
                filterSwitchButton.Click += (a, b) =>
                {
                    togglePressed = (togglePressed ? 1 : 0) == MenuItemHelper.UnregisterIcon(50805);
                    OnQueryTextChange(searchView.Query);
                };
                filterSwitchButton.Gravity = (GravityFlags)MenuItemHelper.UnregisterIcon(50953);
                filterSwitchButton.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50957);
                topLayout.AddView(filterSwitchButton);
                bottomLayout = new FrameLayout(ctx);
                bottomLayout.LayoutParameters = new FrameLayout.LayoutParams(MenuItemHelper.UnregisterIcon(50961), MenuItemHelper.UnregisterIcon(50965));
                listLayout = new LinearLayout(ctx);
                listLayout.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(50969), MenuItemHelper.UnregisterIcon(50973));
                // The adapter starts empty; rows arrive through OnContentsChanged.
                adapter = new ListAdapter(base.Context, new List<ToolboxSite>());
                listView = new TouchListView(ctx, this);
                listView.Adapter = adapter;
                listView.Focusable = MenuItemHelper.UnregisterIcon(50977) != 0;
                listView.Clickable = MenuItemHelper.UnregisterIcon(50981) != 0;
                listView.DividerHeight = MenuItemHelper.UnregisterIcon(50985);
                listView.LayoutParameters = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(50989), MenuItemHelper.UnregisterIcon(50993), MenuItemHelper.arh(50997));
                listView.SetPadding(MenuItemHelper.UnregisterIcon(51001), MenuItemHelper.UnregisterIcon(51005), MenuItemHelper.UnregisterIcon(51009), MenuItemHelper.UnregisterIcon(51013));
                listLayout.AddView(listView);
                bottomLayout.AddView(listLayout);
                textIndex = new ListView(ctx);
                indexAdapter = new IndexAdapter(base.Context, new List<ActivityTable>());
                textIndex.DividerHeight = MenuItemHelper.UnregisterIcon(51017);
                textIndex.Adapter = indexAdapter;
                // Taps on the index bar go to OnItemClick, which scrolls the row list.
                textIndex.OnItemClickListener = this;
                textIndex.Id = MenuItemHelper.UnregisterIcon(51021);
                indexLayout = new LinearLayout(ctx);
                indexLayout.Orientation = (Android.Widget.Orientation)MenuItemHelper.UnregisterIcon(51025);
                indexLayout.LayoutParameters = new LinearLayout.LayoutParams(baseIndexWidth, MenuItemHelper.UnregisterIcon(51029), MenuItemHelper.arh(51033));
                indexLayout.SetGravity((GravityFlags)MenuItemHelper.UnregisterIcon(51037));
                indexLayout.AddView(textIndex);
                listLayout.AddView(indexLayout);
                this.AddView(bottomLayout);
                // Subscribing in the constructor makes SectionsRefreshed run after every filter
                // publish, before any filter can be invoked.
                adapter.Subscribe(SectionsRefreshed);
            }

            // Only call this once! No better handling for now.
            public void AttachControl(WindowConverter.NetworkSet control)
            {
                if (control == null)
                {
                    throw new ArgumentNullException();
                }
                // A control without a ClientSettings service is refused with
                // WindowConverter.DriveEventArgs. A second attach throws
                // InvalidOperationException, even for the same object, until DetachControl clears
                // the field.
                if (control.CopyNetwork<ClientSettings>() == null) { throw new WindowConverter.DriveEventArgs(); }

                if (this.control != null)
                {
                    throw new InvalidOperationException();
                }

                this.control = control;
            }

            public void DetachControl()
            {
                control = null;
            }

            /// <summary>
            /// Invalidate only asks for a redraw. The rows themselves are built later by
            /// OnContentsChanged.
            /// </summary>
            public void AttachModel(PaneQueue model)
            {
                if (model == null)
                {
                    throw new ArgumentNullException();
                }

                this.model = model;

                Invalidate();
            }

            /// <summary>
            /// After this, the handlers that read the model field without a check throw.
            /// OnSettingsChanged checks its own argument for null instead.
            /// </summary>
            public void DetachModel()
            {
                model = null;
            }

            /// <summary>
            /// Views added here sit in the same frame as listLayout, after it. ChangeViewMode sets
            /// the visibility of the frame's child at a looked-up index.
            /// </summary>
            public void AddRightBottomView(Android.Views.View view)
            {
                bottomLayout.AddView(view);
                view.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50472);
            }

            /// <summary>
            /// Switches the row list, one frame child, the search editor and the search view's
            /// input settings between two sets of looked-up states. In list mode topLayout changes
            /// only when data is loaded and both the index type and ClosePage differ from looked-up
            /// values. The selection loop does not stop at a match, so the last row whose id equals
            /// groupId wins.
            /// </summary>
            public void ChangeViewMode(bool listMode, int groupId)
            {
                if (listMode)
                {
                    listView.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50476);
                    bottomLayout.GetChildAt(MenuItemHelper.UnregisterIcon(50480)).Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50484);

                    searchTextEditor.Enabled = MenuItemHelper.UnregisterIcon(50488) != 0;
                    searchView.SetInputType((InputTypes)MenuItemHelper.UnregisterIcon(50492));
                    searchView.Focusable = MenuItemHelper.UnregisterIcon(50496) != 0;
                    if (model.ReplaceSymbol != null && (int)model.ReplaceSymbol.HideResource != MenuItemHelper.UnregisterIcon(50500) && model.ClosePage != MenuItemHelper.UnregisterIcon(50504))
                    {
                        topLayout.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50508);
                    }

                    for (int i = MenuItemHelper.UnregisterIcon(50512); i < adapter.Count; i += MenuItemHelper.UnregisterIcon(50516))
                    {
                        if (adapter.GetListItem(i).UnregisterIcon == groupId)
                        {
                            listView.SetSelection(i);
                        }
                    }
                }
                else
                {
                    listView.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50520);
                    bottomLayout.GetChildAt(MenuItemHelper.UnregisterIcon(50524)).Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50528);

                    searchView.SetInputType((InputTypes)MenuItemHelper.UnregisterIcon(50532));
                    searchView.ClearFocus();
                    searchView.Focusable = MenuItemHelper.UnregisterIcon(50536) != 0;
                    searchTextEditor.Enabled = MenuItemHelper.UnregisterIcon(50540) != 0;
                    if (ControlLayout.UnregisterIcon(searchTextEditor.Text, "")) { topLayout.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50544); }
                }
            }

            /// <summary>
            /// Rebuilds the rows from the model. It returns early unless data is loaded,
            /// UncheckTextFile is non-empty and CloseDrive already holds its first key. Past that
            /// check, every key in UncheckTextFile must be in CloseDrive, and FormatBitmap and
            /// TestDevice must be at least as long, or the loop throws.
            /// </summary>
            public void OnContentsChanged(PaneQueue model)
            {
                if (model.ReplaceSymbol == null || model.ReplaceSymbol.UncheckTextFile.Count == 0 || !model.CloseDrive.Keys.Contains(model.ReplaceSymbol.UncheckTextFile[MenuItemHelper.UnregisterIcon(50548)]))
                {
                    return;
                }

                // The query listener is attached here rather than in the constructor, so typing
                // before the first content load does not reach OnQueryTextChange.
                searchView.SetOnQueryTextListener(this);
                adapter.Clear();

                List<ToolboxSite> mListCleaned = new List<ToolboxSite>();
                for (int i = MenuItemHelper.UnregisterIcon(50552); i < model.ReplaceSymbol.UncheckTextFile.Count; i += MenuItemHelper.UnregisterIcon(50556))
                {
                    // Each row pairs the key at position i with its CloseDrive entry and with the
                    // FormatBitmap value at the same position. mw is taken from ToggleTreeNode
                    // only when that group has a set.
                    ToolboxSite track = new ToolboxSite(model.ReplaceSymbol.UncheckTextFile[i], model.CloseDrive[model.ReplaceSymbol.UncheckTextFile[i]].UnregisterIcon, model.CloseDrive[model.ReplaceSymbol.UncheckTextFile[i]].PrintPartition, model.CloseDrive[model.ReplaceSymbol.UncheckTextFile[i]].OrderOptions, model.ReplaceSymbol.FormatBitmap[i]);
                    track.mv = model.ReplaceSymbol.TestDevice[i];
                    if (model.ReplaceSymbol.ToggleTreeNode != null)
                    {
                        if (model.ReplaceSymbol.ToggleTreeNode.ContainsKey(model.ReplaceSymbol.UncheckTextFile[i]))
                        {
                            track.mw = model.ReplaceSymbol.ToggleTreeNode[model.ReplaceSymbol.UncheckTextFile[i]];
                        }
                    }
                    mListCleaned.Add(track);
                }
                // Sorting uses ToolboxSite's own comparison and happens only when EditPartition is
                // set; otherwise the key order from UncheckTextFile is kept.
                if (model.ReplaceSymbol.EditPartition)
                {
                    mListCleaned.Sort();
                }
                adapter.AddAll(mListCleaned);

                // Refresh the index
                adapter.SetIndexType(model.ReplaceSymbol.HideResource);
                // The new width reaches indexLayout only when OnSettingsChanged next runs, which
                // SectionsRefreshed triggers after the filter publishes.
                baseIndexWidth = GetBaseIndexWidth(model.ReplaceSymbol.HideResource);

                // Restore the filter state if needed
                topLayout.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50560);
                filterSwitchButton.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50564);
                // topLayout and the toggle first get looked-up states. The condition on index type
                // and ClosePage may then change both and sync the query.
                if ((int)this.model.ReplaceSymbol.HideResource != MenuItemHelper.UnregisterIcon(50568) && this.model.ClosePage != MenuItemHelper.UnregisterIcon(50572))
                {
                    if (listView.Visibility == ViewStates.Visible || FunctionDesigner.UnregisterIcon(searchTextEditor.Text, ""))
                    {
                        topLayout.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50576);
                    }
                    filterSwitchButton.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50580);
                    // SetQuery triggers OnQueryTextChange through the listener attached above, and
                    // that handler writes the filter text again. The query is set only when
                    // FunctionDesigner.UnregisterIcon(query, filter text) holds.
                    if (FunctionDesigner.UnregisterIcon(searchView.Query, this.model.UpdateMenu.PrintPartition))
                    {  // Avoid looping.
                        searchView.SetQuery(this.model.UpdateMenu.PrintPartition, MenuItemHelper.UnregisterIcon(50584) != 0);
                    }
                }
                adapter.SetFilter(this.model.UpdateMenu);
                // PerformFiltering takes its criteria from the filter state passed just before, so
                // the constraint string can be empty. Filtering runs asynchronously, and the shown
                // rows change only when PublishResults runs.
                adapter.Filter.InvokeFilter("");

                // Potential hack: scroll to the top if the item list changes
                listView.SetSelection(MenuItemHelper.UnregisterIcon(50588));
            }

            public void OnCurrentGroupChanged(PaneQueue model)
            {
            }

            /// <summary>
            /// position is an index-bar position. IndexAdapter holds the same entries as
            /// adapter.index, so that entry's aeb is the row to scroll to.
            /// </summary>
            public void OnItemClick(AdapterView parent, Android.Views.View myView, int position, long id)
            {
                listView.SetSelection(adapter.index[position].aeb);
            }

            public bool OnQueryTextSubmit(string text)
            {
                return MenuItemHelper.UnregisterIcon(50592) != 0;
            }

            /// <summary>
            /// Normalises the filter text against the ServerInvoker prefix. With togglePressed set,
            /// the prefix is added if missing; with it unset, an existing prefix is cut off with
            /// Substring using looked-up offsets; otherwise the text is stored unchanged. When
            /// FunctionDesigner.UnregisterIcon(text, "") does not hold, the filter text becomes "".
            /// The filter then runs again and the list scrolls to a looked-up position.
            /// </summary>
            public bool OnQueryTextChange(string text)
            {
                if (FunctionDesigner.UnregisterIcon(text, ""))
                {
                    if (togglePressed && !text.StartsWith(ServerInvoker.UnregisterIcon(9661)))
                    {
                        model.UpdateMenu.PrintPartition = RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(9661), text);
                    }
                    else if (!togglePressed && text.StartsWith(ServerInvoker.UnregisterIcon(9661)))
                    {
                        model.UpdateMenu.PrintPartition = text.Substring(MenuItemHelper.UnregisterIcon(50596), text.Length - MenuItemHelper.UnregisterIcon(50600));
                    }
                    else
                    {
                        model.UpdateMenu.PrintPartition = text;
                    }
                }
                else
                {
                    model.UpdateMenu.PrintPartition = "";
                }
                adapter.SetFilter(model.UpdateMenu);
                adapter.Filter.InvokeFilter("");

                // Potential hack: scroll to the top if the item list changes
                listView.SetSelection(MenuItemHelper.UnregisterIcon(50604));
                return MenuItemHelper.UnregisterIcon(50608) != 0;
            }

            /// <summary>
            /// Runs after each filter publish. It refills the index bar, sets indexLayout's state
            /// by indexType, and calls OnSettingsChanged, which also redraws the row list. It then
            /// calls the controller's RemoveReference and SplitPane, so with a control attached
            /// each published search change ends in those two calls.
            /// </summary>
            public void SectionsRefreshed(List<ActivityTable> index, DeviceQueue indexType)
            {
                indexAdapter.Clear();
                indexAdapter.AddAll(index);

                // Updates the index bar
                if (indexType == DeviceQueue.SOURCETYPE_NO_INDEX || (int)indexType == MenuItemHelper.UnregisterIcon(50612))
                {
                    indexLayout.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50616);
                }
                else
                {
                    indexLayout.Visibility = (ViewStates)MenuItemHelper.UnregisterIcon(50620);
                }

                OnSettingsChanged(model);

                // HACK:  To refresh model data after its index was fully initialized.
                if (control != null)
                {
                    control.CopyNetwork<ClientSettings>().RemoveReference();
                }
                if (control != null)
                {
                    control.CopyNetwork<ClientSettings>().SplitPane();
                }
            }

            /// <summary>
            /// scaleFactor is the settings' TestDevice divided by a looked-up value. layoutScale
            /// maps it the way IndexAdapter.SetScaleFactor does and sizes the index bar from
            /// baseIndexWidth. Above a looked-up threshold, the search text size stops following
            /// scaleFactor and uses a fixed factor.
            /// </summary>
            public void OnSettingsChanged(PaneQueue model)
            {
                if (model == null) { return; }

                double scaleFactor = (model.SortDockingPane.TestDevice / MenuItemHelper.ari(50628));

                double layoutScale = ((scaleFactor - MenuItemHelper.ari(50636)) / MenuItemHelper.ari(50644) + MenuItemHelper.ari(50652));

                adapter.SetScaleFactor(scaleFactor);
                indexAdapter.SetScaleFactor(scaleFactor);
                indexLayout.LayoutParameters = new LinearLayout.LayoutParams((int)(baseIndexWidth * layoutScale), MenuItemHelper.UnregisterIcon(50660), MenuItemHelper.arh(50664));

                if (scaleFactor <= MenuItemHelper.ari(50668))
                {
                    // For example, when scaleFactor 0.8 is within the threshold, baseFont 20 gives
                    // a text size of (int)16.0 = 16.
                    searchTextEditor.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(50676), (int)(baseFont * scaleFactor));
                }
                else
                {
                    searchTextEditor.SetTextSize((ComplexUnitType)MenuItemHelper.UnregisterIcon(50680), (int)(baseFont * MenuItemHelper.ari(50684)));
                }
            }

            /// <summary>
            /// Width of the index bar for an index type: a resource dimension scaled by
            /// ProcessResolver.UnregisterIcon over a looked-up value, then by a per-type factor.
            /// The factors array is created with a looked-up length and passed to
            /// MenuItemHelper.UnregisterIcon. (int)indexType must be a valid index into it.
            /// </summary>
            public int GetBaseIndexWidth(DeviceQueue indexType)
            {
                double[] factors = MemoryLayout.UnregisterIcon(MenuItemHelper.UnregisterIcon(50692));
                MenuItemHelper.UnregisterIcon((Array)factors, 50696);
                return (int)(base.Context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(50777)) * ProcessResolver.UnregisterIcon / MenuItemHelper.arh(50781) * factors[(int)indexType]);
            }
        }
    }
}
