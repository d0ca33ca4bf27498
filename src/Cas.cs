/*
 * Brokers typed data views between requesters and a background dispatch thread. DialogCollection
 * records view requests and releases from callers under the ServerType lock. Its PrintPartition
 * swaps those queues and its HideResource then processes them outside the lock. Each queued
 * NodeContext gets a card from the PluginHelper loader registered for its key and instance types.
 * XmlFileEventArgs loaders cache DialogDesigner cards per key, and the card subclasses add to or
 * subtract from a reference count. When the count reaches zero, the card leaves its loader's
 * cache. PluginHelper builds its loaders in dependency order and finds them again by the type
 * pair.
 */
using System;
using System.Collections.Generic;

namespace jaldezo {

/// <summary>
/// Factory override that yields a new ServerType as the ContextInvoker and ignores the instance
/// argument.
/// </summary>
public sealed class PaneSettings: AspectSet<ContextInvoker> {
	public PaneSettings(object value): base(value) {
	}
	protected override ContextInvoker UnregisterIcon(object instance) {
		return new ServerType();
	}
}

/// <summary>
/// Per-type-pair view queue owned by a ServerType. Callers add and remove views under the owner's
/// lock. The dispatch thread swaps the queues under that lock and then binds or releases cards
/// without holding it.
/// </summary>
public sealed class DialogCollection<TKey, TInstance>: SelectionEventArgs<TKey, TInstance>, AssemblyResolver
	where TInstance: class {
	ServerType owner;
	List<NodeContext<TKey, TInstance>> newViews;
	// views added since the last dispatch
	List<NodeContext<TKey, TInstance>> initViews;
	// views waiting for initialization
	List<NodeContext<TKey, TInstance>> removedViews;
	// views removed since the last dispatch
	List<NodeContext<TKey, TInstance>> disposeViews;
	// views waiting for disposing
	Dictionary<int, NodeContext<TKey, TInstance>> activeViews;
	/// <summary>
	/// Position of this collection in the owner's resolver list, set by ServerType.Register and
	/// passed back through owner.Connect so that ServerType.UpdateBookmark can route to
	/// OrderOptions(id).
	/// </summary>
	int index;
	/// <summary>
	/// Source of view ids. Each view takes the current value, and activeViews rejects duplicate
	/// keys.
	/// </summary>
	int nextId;
	public DialogCollection(ServerType owner) {
		if (owner == null)
			throw new System.ArgumentNullException();
		this.owner = owner;
		newViews = new List<NodeContext<TKey, TInstance>>();
		initViews = new List<NodeContext<TKey, TInstance>>();
		removedViews = new List<NodeContext<TKey, TInstance>>();
		disposeViews = new List<NodeContext<TKey, TInstance>>();
		activeViews = new Dictionary<int, NodeContext<TKey, TInstance>>();
	}
	/// <summary>
	/// Creates a view in its initial state and queues it for binding on the next dispatch. The
	/// caller gets it back at once, before any module is attached.
	/// </summary>
	public DockingPaneTable<TInstance> UnregisterIcon(TKey key, TextFileList<TKey, TInstance> callback) {
		// lock this.database
		owner.OrderOptions();
		// add a new instance of database entry view card
		NodeContext<TKey, TInstance> conView = new NodeContext<TKey, TInstance>(this, key, callback, nextId);
		// adding the view to view lists
		newViews.Add(conView);
		// Dictionary.Add throws on a repeated id, so nextId has to advance before the next call.
		activeViews.Add(nextId, conView);
		// incrementing id variable data slot for next entry
		nextId += MenuItemHelper.UnregisterIcon(29565);
		// tell database about the dirty state
		owner.CloseConfig();
		// release DB lock object
		owner.OrderTextFile();
		return conView;
	}
	/// <summary>
	/// Queues a view for release and drops it from activeViews. The card it holds is released later
	/// on the dispatch thread, not here.
	/// </summary>
	public void CloseConfig(NodeContext<TKey, TInstance> conView) {
		if (conView == null)
			throw new System.ArgumentNullException();
		// lock this.database
		owner.OrderOptions();
		// add conView to the house keeting list
		removedViews.Add(conView);
		// remove dbconview from the active list
		bool ok = activeViews.Remove(conView.Id);
		// tell the this.database about the dirty state
		owner.CloseConfig();
		// release this.database lock object
		owner.OrderTextFile();
	}

	/// <summary>
	/// Unknown ids are ignored, so a view removed before this call is not touched.
	/// </summary>
	public void OrderOptions(int id) {
		if (activeViews.ContainsKey(id))
			activeViews[id].HideResource();
	}
	/// <summary>
	/// Exposes the index field so the owner can assign and read it.
	/// </summary>
	public int OrderTextFile {
		get {
			return index;
		}
		set {
			index = value;
		}
	}
	/// <summary>
	/// Runs under the owner's lock. It hands the collected additions and removals to initViews and
	/// disposeViews, and gives the producer side the lists that HideResource emptied last time. New
	/// requests can therefore keep arriving while the swapped lists are processed unlocked.
	/// </summary>
	public void PrintPartition() {
		List<NodeContext<TKey, TInstance>> temp = newViews;
		newViews = initViews;
		initViews = temp;
		temp = removedViews;
		removedViews = disposeViews;
		disposeViews = temp;
	}
	/// <summary>
	/// Processes one swapped batch, removals first. A view both added and removed within the same
	/// batch is taken out of initViews, so it never gets a module. Other removed views have their
	/// module released.
	/// </summary>
	public void HideResource(Editor dataThread) {
		if (dataThread == null)
			throw new System.ArgumentNullException();
		// handle child views in removal state...
		int i = MenuItemHelper.UnregisterIcon(29569);
		while (i != disposeViews.Count) {
			var conView = disposeViews[i];
			// Reference comparison, so it finds the same NodeContext object and not an equal key.
			int found = initViews.FindIndex(v => v == conView);
			// The else branch uses found as a list index, so it handles views that are still
			// waiting in initViews. The other branch handles views that already hold a module and
			// releases it.
			if (found == MenuItemHelper.UnregisterIcon(29573)) {
				conView.OrderOptions();
			} else {
				initViews.RemoveAt(found);
			}
			i += MenuItemHelper.UnregisterIcon(29577);
		}

		// handle child views in initilization state...
		i = MenuItemHelper.UnregisterIcon(29581);
		// Every remaining view gets a card from the loader registered in the editor for the same
		// key and instance types. The owner database is then told about it through this
		// collection's index and the view's id.
		while (i != initViews.Count) {
			var conView = initViews[i];
			// Throws when the editor has no loader for this type pair. A cached card is shared and
			// its count is raised, while a missing one is loaded.
			TreeNodeSerializer<TInstance> module = dataThread.HideResource<TKey, TInstance>()
				.PrintPartition(conView.Key);
			conView.HideResource(module);
			// Passes the resolver index and view id, which ServerType.UpdateBookmark can later use
			// to reach OrderOptions(id) on this collection.
			this.owner.Connect(index, conView.Id);
			i += MenuItemHelper.UnregisterIcon(29585);
		}

		// cleanup
		initViews.Clear();
		// Both processed lists must be left empty, because the next PrintPartition hands them back
		// to the producer side as the new add and remove queues.
		disposeViews.Clear();
	}
}

/// <summary>
/// Single view handed out by DialogCollection. It carries the key, an optional callback, a dispatch
/// id and, once bound on the dispatch thread, a card module.
/// </summary>
public sealed class NodeContext<TKey, TInstance>: DockingPaneTable<TInstance> where TInstance: class {
	DialogCollection<TKey, TInstance> owner;
	TKey key;
	TextFileList<TKey, TInstance> callback;
	NodeContext<TKey, TInstance>.StoreDesigner state;
	TreeNodeSerializer<TInstance> module;
	int id;
	public NodeContext(DialogCollection<TKey, TInstance> owner, TKey key,
				  TextFileList<TKey, TInstance> callback, int id) {
		if (owner == null)
			throw new System.ArgumentNullException();
		this.owner = owner;
		this.key = key;
		this.callback = callback;
		// The starting state comes from MenuItemHelper, and HideResource() compares against
		// NewState to decide whether the callback runs.
		state = (StoreDesigner) MenuItemHelper.UnregisterIcon(29609);
		module = null;
		this.id = id;
	}
	/// <summary>
	/// Exposes the module's instance only in one particular state, and otherwise returns
	/// default(TInstance), which is null because TInstance is a class.
	/// </summary>
	public TInstance UnregisterIcon {
		get {
			if (state != (StoreDesigner) MenuItemHelper.UnregisterIcon(29589))
				return default(TInstance);
			return module.HideResource;
		}
	}
	/// <summary>
	/// Releases the view once. It queues it with the owner for disposal, drops the owner and
	/// callback references, and moves to a state that makes later calls do nothing.
	/// </summary>
	public void PrintPartition() {
		if (state != (StoreDesigner) MenuItemHelper.UnregisterIcon(29593)) {
			owner.CloseConfig(this);
			owner = null;
			callback = null;
			state = (StoreDesigner) MenuItemHelper.UnregisterIcon(29597);
		}
	}
	/// <summary>
	/// Leaves NewState on the first call and invokes the callback with the key and this view. Later
	/// calls never see NewState again, so the callback runs at most once. One other state is
	/// treated as impossible and throws.
	/// </summary>
	public void HideResource() {
		if (state == StoreDesigner.NewState) {
			state = (StoreDesigner) MenuItemHelper.UnregisterIcon(29601);
			// call the this.larger entity with the data to change
			if (callback != null)
				callback(key, this);
		} else if (state == (StoreDesigner) MenuItemHelper.UnregisterIcon(29605)) {
			// shouln't happen
			throw new System.InvalidOperationException();
		}
	}
	public TKey Key {
		get {
			return key;
		}
	}
	public int Id {
		get {
			return id;
		}
	}
	public void HideResource(TreeNodeSerializer<TInstance> module) {
		this.module = module;
	}
	/// <summary>
	/// Releases the bound card, which may drop it from its loader's cache, and forgets it. This
	/// assumes HideResource(module) has been called first.
	/// </summary>
	public void OrderOptions() {
		module.OrderOptions();
		module = null;
	}
	/// <summary>
	/// Only NewState is compared by name. The other states are reached through values from
	/// MenuItemHelper.
	/// </summary>
	enum StoreDesigner {
		NewState = 0,
		ObjectCreated = 1,
		RemovedState = 2,
	}
}

/// <summary>
/// Loader for int keys that builds each ConfigStream card from the manager's NodeList source for
/// the same key.
/// </summary>
public sealed class DeviceContext: XmlFileEventArgs<int, ConfigStream, AspectAttribute> {
	public DeviceContext(ActivityManager manager): base(manager) {
	}

	protected override DialogDesigner<int, ConfigStream, AspectAttribute> UnregisterIcon(int key) {
	  	// The manager returned by OrderOptions supplies the NodeList, and its reasonLength becomes
	  	// the card's instance, which must not be null or the card constructor throws.
	  	NodeList nodeList = OrderOptions.HideResource<int, NodeList>().UnregisterIcon(key);
		return new OutlineSet(key, this, nodeList.reasonLength);
	}
}

/// <summary>
/// Card whose count hooks add and subtract MenuItemHelper step values on CloseConfig.
/// </summary>
public sealed class OutlineSet: DialogDesigner<int, ConfigStream, AspectAttribute> {
	public OutlineSet(int key, DeviceContext owner, AspectAttribute instance): base(key, owner, instance) {}
	protected override void UnregisterIcon() {
		int toset = CloseConfig + MenuItemHelper.UnregisterIcon(29613);
		CloseConfig = toset;
	}
	protected override void PrintPartition() {
		int toset = CloseConfig - MenuItemHelper.UnregisterIcon(29617);
		CloseConfig = toset;
	}
}

/// <summary>
/// Loader for int keys that builds ComponentInfo cards from the manager's OutlineProvider for the
/// key.
/// </summary>
public sealed class ProjectCollection: XmlFileEventArgs<int, ComponentInfo, PathLayout> {
	public ProjectCollection(ActivityManager manager): base(manager) {
	}

	protected override DialogDesigner<int, ComponentInfo, PathLayout> UnregisterIcon(int key) {
	  	OutlineProvider provider = OrderOptions.HideResource<int, OutlineProvider>().UnregisterIcon(key);
		return new ActivatorLayout(key, this, provider.reasonLength);
	}
}

/// <summary>
/// Card for ProjectCollection, with the same count hooks pattern as OutlineSet.
/// </summary>
public sealed class ActivatorLayout: DialogDesigner<int, ComponentInfo, PathLayout> {
	public ActivatorLayout(int key, ProjectCollection owner, PathLayout instance):
		base(key, owner, instance) {}
	protected override void UnregisterIcon() {
		int toset = CloseConfig + MenuItemHelper.UnregisterIcon(29621);
		CloseConfig = toset;
	}
	protected override void PrintPartition() {
		int toset = CloseConfig - MenuItemHelper.UnregisterIcon(29625);
		CloseConfig = toset;
	}
}
/// <summary>
/// Keyed cache of reference-counted cards. A lookup returns the cached card with its count raised,
/// or loads and caches a new one through the abstract UnregisterIcon. Cards remove themselves
/// through Remove when their count reaches zero.
/// </summary>
public abstract class XmlFileEventArgs<TKey, TInstance, TInterface>: PartitionSettings<TKey, TInstance>, WindowLoader
	where TInterface: class, TInstance {
	ActivityManager manager;
	// system refrence
	Dictionary<TKey, DialogDesigner<TKey, TInstance, TInterface>> cache;
	/// <summary>
	/// Largest number of entries the cache has held so far. It is never lowered on removal.
	/// </summary>
	int peakCount;
	protected abstract DialogDesigner<TKey, TInstance, TInterface> UnregisterIcon(TKey key);
	protected XmlFileEventArgs(ActivityManager manager) {
		if (manager == null)
			throw new System.ArgumentNullException();
		// initialization
		this.manager = manager;
		cache = new Dictionary<TKey, DialogDesigner<TKey, TInstance, TInterface>>();
	}
	/// <summary>
	/// With three cards cached and peakCount 3, a miss on a fourth key loads it, and the cache
	/// count of 4 raises peakCount to 4. A hit only calls AddRef on the cached card.
	/// </summary>
	public TreeNodeSerializer<TInstance> PrintPartition(TKey key) {
		DialogDesigner<TKey, TInstance, TInterface> view = null;
		if (cache.ContainsKey(key)) {	// project cache
			view = cache[key];	// return already indexed config card
			view.AddRef();		// for usage counting
		} else {
			// A new card is not AddRef'd here. Its starting count comes from the DialogDesigner
			// constructor.
			view  = UnregisterIcon(key);	// load new config card
			cache.Add(key, view);
			if (cache.Count > peakCount)
				peakCount = cache.Count;
		}
		return view;
	}
	public ActivityManager OrderOptions {
		get {
			return manager;
		}
	}
	/// <summary>
	/// Called by a card whose count reached zero, so the next lookup for that key loads a fresh
	/// card.
	/// </summary>
	public void Remove(TKey key) {
		bool ok = cache.Remove(key);	// and remove it from indexing
	}
	/// <summary>
	/// Drops the manager and the cache at shutdown. Any later lookup or Remove would use a null
	/// cache.
	/// </summary>
	public void HideResource() {
		manager = PackageOptions.reasonLength;
		cache = null;
	}

	[System.Diagnostics.Conditional("LOADING_DEBUG_PRINT")]
	// Method will be invoked only when symbol is defined
	protected void DebugMe(string output, params object[] arg) {
	}
}

/// <summary>
/// Reference-counted card holding one instance for a key. Subclasses define the count step through
/// UnregisterIcon and PrintPartition. OrderOptions releases the card and detaches it from its owner
/// when the count reaches zero.
/// </summary>
public abstract class DialogDesigner<TKey, TInstance, TInterface>: TreeNodeSerializer<TInstance>
	where TInterface: class, TInstance {
	int refCount;
	// Number of hold overs to protect the object
	TKey key;
	XmlFileEventArgs<TKey, TInstance, TInterface> owner;
	// to be removed when done
	TInterface instance;
	// actual view object taking care of service
	protected abstract void UnregisterIcon();
	// Increment CloseConfig
	protected abstract void PrintPartition();
	// Decrement CloseConfig
	protected DialogDesigner(TKey key, XmlFileEventArgs<TKey, TInstance, TInterface> owner, TInterface instance) {
		if (owner == null || instance == null)
			throw new System.ArgumentNullException();
		// Starting count for a freshly loaded card, which the first requester receives without an
		// AddRef call.
		refCount = MenuItemHelper.UnregisterIcon(29633);
		this.key = key;
		this.owner = owner;
		this.instance = instance;
	}
	public TInstance HideResource {
		get {
			return instance;
		}
	}

	/// <summary>
	/// Releases one reference. A card already detached from its owner throws PartitionResolver
	/// instead of changing its count.
	/// </summary>
	public void OrderOptions() {
		if (owner == null) {
			// already invalid while trying to use
			throw new PartitionResolver();
		}
		// Delegates to the subclass decrement. The zero test below sees the updated count.
		Connect();
		// something has changed
		if (refCount == 0) {		// if zero
			OrderTextFile();
			// After this the owner loads a new card for the same key, and this object's owner and
			// instance are cleared so any further use throws.
			owner.Remove(key);
			owner = null;	// can't be used anymore
			instance = null;	// can't be used later either
		}
	}
	public TInterface Instance {
		get {
			return instance;
		}
	}
	public int CloseConfig {
		get {
			return refCount;
		}
		set {
			refCount = value;
		}
	}
	/// <summary>
	/// Raises the count through the subclass hook. XmlFileEventArgs calls it on every cache hit.
	/// </summary>
	public void AddRef() {
		UnregisterIcon ();
	}
	/// <summary>
	/// Lowers the count through the subclass hook.
	/// </summary>
	protected void Connect() {
		PrintPartition ();
	}
	/// <summary>
	/// Extension point that runs just before a card leaves its owner's cache. By default it does
	/// nothing.
	/// </summary>
	protected virtual void OrderTextFile() {
	}

	[System.Diagnostics.Conditional("LOADING_DEBUG_PRINT")]
	// Method will be invoked only when symbol is defined
	protected void DebugMe(string output, params object[] arg) {
	}

	/// <summary>
	/// Debug-only pause of the calling thread, present only when LOADING_DEBUG_DELAY is defined.
	/// </summary>
	[System.Diagnostics.Conditional("LOADING_DEBUG_DELAY")]
	protected void UpdateBookmark() {
		System.Threading.Thread.Sleep(MenuItemHelper.UnregisterIcon(29629));	// in milli seconds
	}
}

/// <summary>
/// Thrown by DialogDesigner.OrderOptions when a card is released after it has already been
/// detached.
/// </summary>
public sealed class PartitionResolver: System.Exception {
	public PartitionResolver() {
	}
	public PartitionResolver(string message): base(message) {
	}

	public PartitionResolver(string message, System.Exception innerException): 
		base(message, innerException) {
	}
}

/// <summary>
/// Editor that builds and owns the loaders used on the dispatch thread, indexed by key type and
/// then by instance type.
/// </summary>
public sealed class PluginHelper: Editor {
	bool valid;
	ActivityManager manager;
	Dictionary<Type, Dictionary<Type, WindowLoader>> loaders;
	// DB consisting of services
	public PluginHelper() {
	}

	/// <summary>
	/// Initializes once and throws if already valid. Loaders that take other loaders in their
	/// constructors are created after those, so the creation order has to stay dependency-first.
	/// </summary>
	public void UnregisterIcon() {
		if (valid) {
			throw new System.InvalidOperationException();
		}
		loaders = new Dictionary<Type, Dictionary<Type, WindowLoader>>();
		manager = AspectSet<ActivityManager>.Instance.UnregisterIcon();
		manager.UnregisterIcon();
		DialogTable dialogTable = new DialogTable(manager);
		this.Register<int, DomainEventArgs>(dialogTable);
		BuilderEditor builderEditor = new BuilderEditor(manager);
		this.Register<MelveRix.SolbenorFamilyId, FunctionToken>(builderEditor);
		// Each type pair that ServerType registers a DialogCollection for is also registered here.
		// The extra pairs serve loaders that other loaders depend on.
		StreamResolver streamResolver = new StreamResolver(manager, builderEditor);
		this.Register<SymbolManager, FormToken>(streamResolver);
		StreamOptions streamOptions = new StreamOptions(manager);
		this.Register<int, MenuItemProvider>(streamOptions);
		DirectorySettings directorySettings = new DirectorySettings(manager);
		this.Register<int, TextFileInfo>(directorySettings);
		StreamSettings streamSettings = new StreamSettings(manager, directorySettings);
		this.Register<int, DriveManager>(streamSettings);
		EmulatorStream emulatorStream = new EmulatorStream(manager);
		this.Register<int, ToolboxSerializer>(emulatorStream);
		AddinSite addinSite = new AddinSite(manager, streamSettings, emulatorStream);
		this.Register<int, PackageInvoker>(addinSite);
		ProjectTree projectTree = new ProjectTree(manager, addinSite);
		this.Register<int, DialogHelper>(projectTree);
		ProjectCollection projectCollection = new ProjectCollection(manager);
		this.Register<int, ComponentInfo>(projectCollection);
		FunctionTree functionTree = new FunctionTree(manager, projectCollection, projectTree, streamOptions);
		this.Register<GroupSerializer, GroupSettings>(functionTree);
		DeviceContext deviceContext = new DeviceContext(manager);
		this.Register<int, ConfigStream>(deviceContext);
		PaneSerializer paneSerializer = new PaneSerializer(manager, dialogTable);
		this.Register<DeviceList, NetworkContext>(paneSerializer);
		FileToken fileToken = new FileToken(manager);
		this.Register<PathQueue, BitmapResolver>(fileToken);
		MenuTree menuTree = new MenuTree(manager);
		this.Register<string, DeviceSite>(menuTree);
		OptionsQueue optionsQueue = new OptionsQueue(manager);
		this.Register<int, PathStack>(optionsQueue);
		StreamInfo streamInfo = new StreamInfo(manager);
		this.Register<System.Collections.Generic.IReadOnlyList<string>, TextFileType>(streamInfo);
		VectorDictionary vectorDictionary = new VectorDictionary(manager);
		this.Register<MenuItemSet, System.Collections.Generic.IReadOnlyList<int>>(vectorDictionary);
		ToolboxScope toolboxScope = new ToolboxScope(manager);
		this.Register<DomainStream, DomainStream>(toolboxScope);
		QueueSet queueSet = new QueueSet(manager);
		this.Register<int, DomainStream>(queueSet);
		GroupFactory groupFactory = new GroupFactory(manager);
		this.Register<ControlProvider, DomainStream>(groupFactory);
		DomainAttribute domainAttribute = new DomainAttribute(manager);
		this.Register<int, System.Collections.Generic.IReadOnlyList<EmulatorAttribute>>(domainAttribute);
		ActivatorToken activatorToken = new ActivatorToken(manager);
		this.Register<object, System.Collections.Generic.IReadOnlyList<EmulatorAttribute>>(activatorToken);
		DomainCollection domainCollection = new DomainCollection(manager);
		this.Register<MelveRix.SolbenorFamilyId, StreamSet>(domainCollection);
		PcitureTable pcitureTable = new PcitureTable(manager);
		this.Register<ToolbarSite, AspectInfo>(pcitureTable);
		NetworkSettings networkSettings = new NetworkSettings(manager);
		this.Register<TextFileType, AspectProvider>(networkSettings);
		BuilderTable builderTable = new BuilderTable(manager);
		this.Register<DomainLayout, System.Collections.Generic.IReadOnlyList<int>>(builderTable);
		QueueSite queueSite = new QueueSite(manager);
		this.Register<ContextProvider, System.Collections.Generic.IDictionary<int, string>>(queueSite);
		StubEditor stubEditor = new StubEditor(manager);
		this.Register<int, ReferenceSerializer>(stubEditor);
		RegistryStack registryStack = new RegistryStack(manager);
		this.Register<int, CommandAttribute>(registryStack);
		DiskEventArgs diskEventArgs = new DiskEventArgs(manager);
		this.Register<int, SolutionLoader>(diskEventArgs);
		SolutionScope solutionScope = new SolutionScope(manager);
		this.Register<TreeNodeToken, DiskOptions>(solutionScope);
		SymbolLayout symbolLayout = new SymbolLayout(manager);
		this.Register<EmulatorSite, TextFileType>(symbolLayout);
		// Assigned last, so an exception from a duplicate registration leaves the previous flag
		// value.
		valid = MenuItemHelper.UnregisterIcon(29637) != 0;	// now valid	
	}
	/// <summary>
	/// Releases every loader's manager and cache, empties both map levels, then shuts down the
	/// shared manager. It does nothing unless initialized.
	/// </summary>
	public void PrintPartition() {
		if (valid) {
			foreach (KeyValuePair<Type, Dictionary<Type, WindowLoader>> byKey in loaders) {
				foreach (KeyValuePair<Type, WindowLoader> byInstance in byKey.Value) {
					// release the resource...
					byInstance.Value.HideResource();
				}
				byKey.Value.Clear();
			}
			loaders.Clear();
			manager.PrintPartition();	// free
			manager = PackageOptions.reasonLength;
			valid = MenuItemHelper.UnregisterIcon(29641) != 0;
			// set as invalid
		}	// if valid
	}
	/// <summary>
	/// Throws KeyNotFoundException for an unregistered pair. Register stores untyped WindowLoader
	/// values, so a loader of the wrong type shows up here as a failed cast.
	/// </summary>
	public PartitionSettings<TKey, TInstance> HideResource<TKey, TInstance>() {
		return (PartitionSettings<TKey, TInstance>) loaders[typeof(TKey)][typeof(TInstance)];
	}
	/// <summary>
	/// Dictionary.Add throws if the same key and instance type pair is registered twice.
	/// </summary>
	private void Register<TKey, TInstance>(WindowLoader module) {
		if (! loaders.ContainsKey(typeof(TKey)))
			loaders.Add(typeof(TKey), new Dictionary<Type, WindowLoader>());
		// assumes key already exists...
		loaders[typeof(TKey)].Add(typeof(TInstance), module);
	}
}

/// <summary>
/// Factory override that yields a new PluginHelper as the Editor and ignores the instance argument.
/// </summary>
public sealed class PartitionEventArgs: AspectSet<Editor> {
	public PartitionEventArgs(object value): base(value) {
	}

	protected override Editor UnregisterIcon(object instance) {
		return new PluginHelper();
	}
}

/// <summary>
/// Loader for int keys that builds TextFileInfo cards from the manager's IconEventArgs source.
/// </summary>
public sealed class DirectorySettings: XmlFileEventArgs<int, TextFileInfo, ViewAttribute> {
	public DirectorySettings(ActivityManager manager): base(manager) {
	}
	protected override DialogDesigner<int, TextFileInfo, ViewAttribute> UnregisterIcon(int key) {
		IconEventArgs iconArgs = OrderOptions.HideResource<int, IconEventArgs>().UnregisterIcon(key);
		return new TextFileCollection(key, this, iconArgs.reasonLength);
	}
}

/// <summary>
/// Card for DirectorySettings, with the same count hooks pattern as OutlineSet.
/// </summary>
public sealed class TextFileCollection: DialogDesigner<int, TextFileInfo, ViewAttribute> {
	public TextFileCollection(int key, DirectorySettings owner, ViewAttribute instance): base(key, owner, instance) {}
	protected override void UnregisterIcon() {
		int toset = CloseConfig + MenuItemHelper.UnregisterIcon(29645);
		CloseConfig = toset;
	}
	protected override void PrintPartition() {
		int toset = CloseConfig - MenuItemHelper.UnregisterIcon(29649);
		CloseConfig = toset;
	}
}

/// <summary>
/// Loader whose DriveManager cards are made of sub-cards obtained from DirectorySettings, one for
/// each non-placeholder entry of the table's lm list.
/// </summary>
public sealed class StreamSettings: XmlFileEventArgs<int, DriveManager, DirectoryStack> {
	DirectorySettings viewController;
	public StreamSettings(ActivityManager manager, DirectorySettings viewController): base(manager) {
		this.viewController = viewController;
	}

	protected override DialogDesigner<int, DriveManager, DirectoryStack> UnregisterIcon(int key) {
		PartitionTable table = OrderOptions.HideResource<int, PartitionTable>().UnregisterIcon(key);
		// The list is rebuilt on every load, and each pass of the loop appends exactly one item.
		// Its positions therefore line up with those of table.lm.
		table.reasonLength.iq = new List<ViewAttribute>();	// just references...
		List<TextFileCollection> views = new List<TextFileCollection>();
		int i = MenuItemHelper.UnregisterIcon(29653);
		while (i != BuilderLayout.UnregisterIcon(table.lm)) {
			// Matching entries become cached or newly loaded DirectorySettings cards. Their count
			// is raised on a cache hit, and the cards are kept in views.
			if (table.lm[i] != MenuItemHelper.UnregisterIcon(29657)) {
				TextFileCollection view = SelectionAttribute.UnregisterIcon(viewController.PrintPartition(table.lm[i]));
				views.Add(view);		// for future onref
				table.reasonLength.iq.Add(view.Instance);		// stroe view identity into the subview map
			} else {
				// A null keeps the position aligned with table.lm for entries that have no
				// sub-card.
				table.reasonLength.iq.Add(null);
			}
			i += MenuItemHelper.UnregisterIcon(29661);
		}
		// The sub-card list goes into the new card, so the references it took stay with that card.
		return new EditorLoader(key, this, table.reasonLength, views);	// ... which are in turn created here
	}
}
}
