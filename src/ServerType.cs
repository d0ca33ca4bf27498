/*
 * Runs a background dispatch loop over typed view queues. Initialization registers one
 * DialogCollection for each key and instance type pair, then creates the lock and event and starts
 * the dispatch thread. Callers change queues under the lock and set the event. The thread then
 * wakes, swaps every queue under the lock, and processes the swapped lists with its own editor
 * outside the lock. Shutdown sets an exit flag under the lock, signals, and joins the thread.
 */
using System;
using System.Collections.Generic;

namespace jaldezo {
public sealed class ServerType : ContextInvoker {
	/// <summary>
	/// Guards against initializing twice and makes shutdown do nothing when not initialized.
	/// </summary>
	bool valid;
	/// <summary>
	/// Read by the dispatch thread only while holding syncRoot.
	/// </summary>
	bool exitRequested;
	Dictionary<Type, Dictionary<Type, AssemblyResolver>> resolverMap;
	// DB consisting of services
	List<AssemblyResolver> resolverList;
	// Matching DB list
	OutlineDictionary database;
	// separate class taking care of data read/create/save for the this.db
	object syncRoot;
	// Lock object for synchronization
	System.Threading.EventWaitHandle dispatchEvent;
	// Event to signal data dispatch
	System.Threading.Thread dispatchThread;
	// separate thread handling the real dispatch in backgroud
	Editor dispatchEditor;

	public ServerType() {
	}

	/// <summary>
	/// Registrations happen before the thread starts, and syncRoot and dispatchEvent are created
	/// before it too. DispatchData uses all of them from its first iteration.
	/// </summary>
	public void UnregisterIcon() {
		if (valid) {
			throw new System.InvalidOperationException();
		}
		resolverList = new List<AssemblyResolver>();
		resolverMap = new Dictionary<Type, Dictionary<Type, AssemblyResolver>>();
		database = new OutlineDictionary(this);
		// Each pair gets its own queue, indexed by its position in resolverList.
		Register<int, ComponentInfo>(new DialogCollection<int, ComponentInfo>(this));
		Register<int, DialogHelper>(new DialogCollection<int, DialogHelper>(this));
		Register<int, MenuItemProvider>(new DialogCollection<int, MenuItemProvider>(this));
		Register<DeviceList, NetworkContext>(new DialogCollection<DeviceList, NetworkContext>(this));
		Register<GroupSerializer, GroupSettings>(new DialogCollection<GroupSerializer, GroupSettings>(this));
		Register<int, ConfigStream>(new DialogCollection<int, ConfigStream>(this));
		Register<SymbolManager, FormToken>(new DialogCollection<SymbolManager, FormToken>(this));
		Register<PathQueue, BitmapResolver>(new DialogCollection<PathQueue, BitmapResolver>(this));
		Register<string, DeviceSite>(new DialogCollection<string, DeviceSite>(this));
		Register<int, PathStack>(new DialogCollection<int, PathStack>(this));
		Register<System.Collections.Generic.IReadOnlyList<string>, TextFileType>(new DialogCollection<System.Collections.Generic.IReadOnlyList<string>, TextFileType>(this));
		Register<MenuItemSet, System.Collections.Generic.IReadOnlyList<int>>(new DialogCollection<MenuItemSet, System.Collections.Generic.IReadOnlyList<int>>(this));
		Register<DomainStream, DomainStream>(new DialogCollection<DomainStream, DomainStream>(this));
		Register<MelveRix.SolbenorFamilyId, StreamSet>(new DialogCollection<MelveRix.SolbenorFamilyId, StreamSet>(this));
		Register<int, System.Collections.Generic.IReadOnlyList<EmulatorAttribute>>(new DialogCollection<int, System.Collections.Generic.IReadOnlyList<EmulatorAttribute>>(this));
		Register<object, System.Collections.Generic.IReadOnlyList<EmulatorAttribute>>(new DialogCollection<object, System.Collections.Generic.IReadOnlyList<EmulatorAttribute>>(this));
		Register<ToolbarSite, AspectInfo>(new DialogCollection<ToolbarSite, AspectInfo>(this));
		Register<int, DomainStream>(new DialogCollection<int, DomainStream>(this));
		Register<ControlProvider, DomainStream>(new DialogCollection<ControlProvider, DomainStream>(this));
		Register<TextFileType, AspectProvider>(new DialogCollection<TextFileType, AspectProvider>(this));
		Register<DomainLayout, System.Collections.Generic.IReadOnlyList<int>>(new DialogCollection<DomainLayout, System.Collections.Generic.IReadOnlyList<int>>(this));
		Register<ContextProvider, System.Collections.Generic.IDictionary<int, string>>(new DialogCollection<ContextProvider, System.Collections.Generic.IDictionary<int, string>>(this));
		Register<int, SolutionLoader>(new DialogCollection<int, SolutionLoader>(this));
		Register<TreeNodeToken, DiskOptions>(new DialogCollection<TreeNodeToken, DiskOptions>(this));
		Register<int, ReferenceSerializer>(new DialogCollection<int, ReferenceSerializer>(this));
		Register<int, CommandAttribute>(new DialogCollection<int, CommandAttribute>(this));
		Register<EmulatorSite, TextFileType>(new DialogCollection<EmulatorSite, TextFileType>(this));
		syncRoot = new object();
		dispatchEvent = new System.Threading.EventWaitHandle(MenuItemHelper.UnregisterIcon(29529) != 0, (System.Threading.EventResetMode) MenuItemHelper.UnregisterIcon(29533));
		// Instantiate the threads for processing...
		dispatchThread = new System.Threading.Thread(new System.Threading.ThreadStart(DispatchData));
		// using delegate instead of IThreadRunnable here
		dispatchThread.Start();
		valid = MenuItemHelper.UnregisterIcon(29537) != 0;
	}

	/// <summary>
	/// Sets the exit flag and raises the event under the lock, then releases the lock before
	/// joining. The dispatch thread needs that lock to read the flag, so joining while holding it
	/// would never return.
	/// </summary>
	public void PrintPartition() {
		if (valid) {
			object synch = syncRoot;
			bool lockTaken = MenuItemHelper.UnregisterIcon(29541) != 0;
			try {
				System.Threading.Monitor.Enter(synch, ref lockTaken);
				exitRequested = MenuItemHelper.UnregisterIcon(29545) != 0;
				// signal to quit processing at the data dispatch thread
				CloseConfig();
			} finally {
				if (lockTaken) System.Threading.Monitor.Exit(synch);
			}
			// wait for the data dispatch to exit
			dispatchThread.Join();
			dispatchThread = IconTree.reasonLength;
			dispatchEvent.Close();		// close the event instance
			dispatchEvent = ActivatorDesigner.reasonLength;
			syncRoot = SolutionInvoker.reasonLength;
			valid = MenuItemHelper.UnregisterIcon(29549) != 0;	// mark as an invalid object instance
			exitRequested = MenuItemHelper.UnregisterIcon(29553) != 0;
			database = ResourceSet.reasonLength;
			resolverMap.Clear();
			resolverMap = MenuItemContext.reasonLength;
		}	// if valid
	}

	/// <summary>
	/// Throws KeyNotFoundException for a pair that was never registered.
	/// </summary>
	public SelectionEventArgs<TKey, TInstance> HideResource<TKey, TInstance>() {
		return (SelectionEventArgs<TKey, TInstance>) resolverMap[typeof(TKey)][typeof(TInstance)];
	}
	/// <summary>
	/// Pairs with OrderTextFile. Monitor is re-entrant, so the same thread may nest these calls.
	/// </summary>
	public void OrderOptions() {
		System.Threading.Monitor.Enter(syncRoot);
	}
	public void OrderTextFile() {
		System.Threading.Monitor.Exit(syncRoot);
	}
	/// <summary>
	/// Wakes the dispatch thread. Several calls before it runs lead to one pass that sees all
	/// queued work.
	/// </summary>
	public void CloseConfig() {
		bool ok = dispatchEvent.Set();
	}
	/// <summary>
	/// Forwards a bound view's resolver index and id to the database.
	/// </summary>
	public void Connect(int index, int id) {
		database.UnregisterIcon(index, id);
	}
	/// <summary>
	/// index is the position Register assigned, so this reaches the same DialogCollection that
	/// reported the id.
	/// </summary>
	public void UpdateBookmark(int index, int id) {
		resolverList[index].OrderOptions(id);
	}
	private void Register<TKey, TInstance>(AssemblyResolver resolver) {
		if (! resolverMap.ContainsKey(typeof(TKey)))
			resolverMap.Add(typeof(TKey), new Dictionary<Type, AssemblyResolver>());
		// Example: the first registered collection gets index 0, and the second gets 1, because
		// Count is read before the add.
		resolver.OrderTextFile = resolverList.Count;
		resolverList.Add(resolver);
		resolverMap[typeof(TKey)].Add(typeof(TInstance), resolver);
	}
	/// <summary>
	/// Runs on the dispatch thread. Its editor is created and initialized here and torn down after
	/// the loop, so all loader work stays on this thread.
	/// </summary>
	private void DispatchData() {
		bool done = MenuItemHelper.UnregisterIcon(29557) != 0;
		dispatchEditor = AspectSet<Editor>.Instance.UnregisterIcon();
		dispatchEditor.UnregisterIcon();
		while (! done) {
			bool signaled = dispatchEvent.WaitOne();
			// wait for being signaled
			object synch = syncRoot;		// minor optimization
			bool lockTaken = MenuItemHelper.UnregisterIcon(29561) != 0;

			try {
				System.Threading.Monitor.Enter(synch, ref lockTaken);
				// A set exit flag still lets this iteration swap and process the remaining queues
				// before the loop ends.
				done = exitRequested;
									// check on exit flag wanting to exit
				foreach (KeyValuePair<Type, Dictionary<Type, AssemblyResolver>> kvp in resolverMap) {
					foreach(KeyValuePair<Type, AssemblyResolver> kvp2 in kvp.Value) {
						kvp2.Value.PrintPartition();
					}	
				}
				// Reset happens after the swap while the lock is still held. Producers need the
				// lock both to queue and to signal, so no signal can be lost between the swap and
				// the reset.
				bool reset = dispatchEvent.Reset();
									// reset the signal
			} finally {	
				// Processing happens after the lock is released, so producers are not blocked
				// while cards are loaded or released.
				if (lockTaken) System.Threading.Monitor.Exit(synch);
			}
			// take a look at what came in while system was busy doing things
			foreach (KeyValuePair<Type, Dictionary<Type, AssemblyResolver>> kvp in resolverMap)
				foreach (KeyValuePair<Type, AssemblyResolver> kvp2 in kvp.Value)
					kvp2.Value.HideResource(dispatchEditor);
		}
		// while not done
		dispatchEditor.PrintPartition();
		// Drops the torn-down editor after the loop has ended.
		dispatchEditor = StreamTable.reasonLength;
	}
}
}
