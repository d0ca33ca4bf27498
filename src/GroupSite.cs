/*
 * Opens a SQLite-backed session that holds a set of typed converters, keeps the database file on
 * disk current, and loads records by integer id. GroupSite.UnregisterIcon opens the connection,
 * prepares an ImageList, and registers each converter in a two-level map keyed by key type and
 * value type. HideResource fetches converters from that map, and GroupSite.PrintPartition closes
 * the session. PluginProvider.Connect writes the file from a stream when it is absent, or rebuilds
 * it through a temporary copy and row migration. DeviceTable, ImageEditor and AddinScope turn an
 * id into a record, moving ids and stored references across QueueProvider.mirrorOffset when the
 * mirrored case applies.
 */
namespace jaldezo
{
	/// <summary>
	/// Has a two-step lifecycle guarded by isOpen: UnregisterIcon opens the session and
	/// PrintPartition closes it. Subclasses supply the connection-string argument (OrderOptions),
	/// one converter (OrderTextFile) and a hook that runs before closing (CloseConfig).
	/// </summary>
	public abstract class GroupSite : ActivityManager
	{
		private bool isOpen;
		/// <summary>
		/// Outer key is the converter's key type and inner key is its value type, so each (TKey,
		/// TValue) pair maps to at most one converter.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.Dictionary<System.Type, EditorOptions>> converters;
		private System.Data.IDbConnection connection;
		private ImageList imageList;
		private object context;

		/// <summary>
		/// Formatted into the connection-string template when the session opens.
		/// </summary>
		protected abstract string OrderOptions();

		protected abstract ActivityInfo OrderTextFile();

		/// <summary>
		/// PrintPartition calls this while the connection is still open.
		/// </summary>
		protected abstract void CloseConfig();

		protected GroupSite(object context)
		{
			this.context = context;
		}

		/// <summary>
		/// Throws InvalidOperationException while a session is open. Otherwise it rebuilds every
		/// piece of session state from scratch, so it can be called again after PrintPartition.
		/// </summary>
		public void UnregisterIcon()
		{
			if (isOpen)
			{
				throw new System.InvalidOperationException();
			}
			// Replaces any earlier map, so converters from a previous session are no longer
			// reachable here.
			converters = new System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.Dictionary<System.Type, EditorOptions>>();
			System.Collections.Generic.HashSet<MelveRix.SolbenorFamilyId> families = new System.Collections.Generic.HashSet<MelveRix.SolbenorFamilyId>();
			System.Collections.Generic.List<PluginFactory> factories = new System.Collections.Generic.List<PluginFactory>();
			// Each check passes context and a resolved key to a static call and compares the
			// result with the same resolved key. Only on a match are items looked up and added to
			// families or factories. These sets are filled before NodeToken and DatabaseEventArgs
			// receive them further down.
			if (StoreStream.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685943), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685943), ToolboxTree.nodeInstance)))
			{
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29845));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29849));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29853));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29857));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29861));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29865));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29869));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29873));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29877));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29881));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29885));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29889));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29893));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29897));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29901));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29905));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29909));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29913));
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29917));
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29921));
			}
			if (StubDictionary.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685954), ToolboxTree.nodeInstance)))
			{
				families.Add((MelveRix.SolbenorFamilyId)MenuItemHelper.UnregisterIcon(29925));
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29929));
			}
			// From here on, each match adds one factory. Several helper types are probed more than
			// once, each time with a different key.
			if (ServerManager.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685965), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685965), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29933));
			}
			if (NodeOptions.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685974), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29937));
			}
			if (ServerTable.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29941));
			}
			if (StubType.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685985), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685985), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29945));
			}
			if (ConditionTree.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685996), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1685996), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29949));
			}
			if (BookmarkSite.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686007), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686007), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29953));
			}
			if (BookmarkList.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686018), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686018), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29957));
			}
			if (ViewInvoker.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686029), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686029), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29961));
			}
			if (StoreStream.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686038), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686038), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29965));
			}
			if (StubDictionary.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686051), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686051), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29969));
			}
			if (ServerManager.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686064), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686064), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29973));
			}
			if (NodeOptions.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686075), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686075), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29977));
			}
			if (ServerTable.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686086), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686086), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29981));
			}
			if (StubType.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686097), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686097), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29985));
			}
			if (ConditionTree.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10109), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29989));
			}
			if (BookmarkSite.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686108), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686108), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29993));
			}
			if (BookmarkList.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686119), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686119), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(29997));
			}
			if (ViewInvoker.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686130), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686130), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(30001));
			}
			if (StoreStream.UnregisterIcon(context, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686141), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(1686141), ToolboxTree.nodeInstance)))
			{
				factories.Add((PluginFactory)MenuItemHelper.UnregisterIcon(30005));
			}
			// The connection is opened before any converter is built, because every converter
			// constructor below receives it.
			connection = new Mono.Data.Sqlite.SqliteConnection(string.Format(ServerInvoker.UnregisterIcon(1686150), OrderOptions()));
			connection.Open();
			imageList = new ImageList();
			// The ImageList is prepared from the open connection and then shared by NodeToken,
			// AddinSet, EditorResolver and DatabaseEventArgs.
			imageList.PrintPartition(connection);
			// Pre-registers four key types with empty inner maps. Dictionary.Add throws
			// ArgumentException if two handles resolve to the same type. Connect reuses these
			// entries when a TKey matches one of them.
			converters.Add(System.Type.GetTypeFromHandle(IconList.UnregisterIcon()), new System.Collections.Generic.Dictionary<System.Type, EditorOptions>());
			converters.Add(System.Type.GetTypeFromHandle(PathResolver.UnregisterIcon()), new System.Collections.Generic.Dictionary<System.Type, EditorOptions>());
			converters.Add(System.Type.GetTypeFromHandle(StoreResolver.UnregisterIcon()), new System.Collections.Generic.Dictionary<System.Type, EditorOptions>());
			converters.Add(System.Type.GetTypeFromHandle(SelectionLayout.UnregisterIcon()), new System.Collections.Generic.Dictionary<System.Type, EditorOptions>());
			// One key type can hold many value types, as int does here. One value type can also
			// appear under several keys: TreeNodeInfo sits under DomainStream, int and
			// ControlProvider. Registering a pair twice throws ArgumentException from the inner
			// Add.
			this.Connect<int, OutlineProvider>(new MenuItemStack(connection));
			this.Connect<int, QueueProvider>(new NetworkType(connection));
			this.Connect<int, FormEditor>(new SymbolSettings(connection));
			this.Connect<int, PartitionTable>(new DeviceTable(connection));
			this.Connect<int, IconEventArgs>(new ImageEditor(connection));
			// This slot is filled by the converter the subclass returns.
			this.Connect<int, ViewLayout>(OrderTextFile());
			this.Connect<int, MethodDictionary>(new AddinScope(connection));
			this.Connect<DeviceList, Outline>(new NodeToken(connection, imageList, families));
			this.Connect<int, NodeList>(new ToolboxAttribute(connection));
			this.Connect<MelveRix.SolbenorFamilyId, AspectContext>(new AddinSet(connection, imageList));
			this.Connect<PathQueue, FunctionProvider>(new EditorResolver(connection, imageList));
			this.Connect<int, PartitionToken>(new DatabaseEventArgs(connection, imageList, factories));
			this.Connect<string, AspectSite>(new WindowSet(connection));
			this.Connect<System.Collections.Generic.IReadOnlyList<string>, PcitureLayout>(new SolutionService(connection));
			this.Connect<MenuItemSet, MemoryResolver>(new SymbolEventArgs(connection));
			this.Connect<DomainStream, TreeNodeInfo>(new NetworkScope(connection));
			this.Connect<int, TreeNodeInfo>(new ClientAttribute(connection));
			this.Connect<ControlProvider, TreeNodeInfo>(new ActionLoader(connection));
			this.Connect<int, AssistantStream>(new NodeFactory(connection));
			this.Connect<object, AssistantStream>(new StoreEventArgs(connection));
			this.Connect<int, ClientToken>(new PageTree(connection));
			this.Connect<ToolbarSite, OutlineInvoker>(new ConnectionProvider(connection));
			this.Connect<TextFileType, SolutionTree>(new GroupLayout(connection));
			this.Connect<DomainLayout, DialogSettings>(new ConfigDictionary(connection));
			this.Connect<ContextProvider, Activity>(new ConditionResolver(connection));
			this.Connect<int, ServerContext>(new ClientManager(connection));
			this.Connect<int, EditorInfo>(new PluginOptions(connection));
			this.Connect<int, ProjectContext>(new DialogList(connection));
			this.Connect<TreeNodeToken, OptionsDesigner>(new VectorLayout(connection));
			this.Connect<EmulatorSite, PcitureLayout>(new StreamInvoker(connection));
			// isOpen is assigned last. If any step above throws, the flag keeps its earlier value
			// and the guard does not block a retry.
			isOpen = MenuItemHelper.UnregisterIcon(30009) != 0;
		}

		/// <summary>
		/// Does nothing unless a session is open.
		/// </summary>
		public void PrintPartition()
		{
			if (isOpen)
			{
				// The subclass hook runs first so it can still use the connection.
				CloseConfig();
				connection.Close();
				// The closed connection is dropped and replaced by the static
				// WindowOptions.reasonLength value.
				connection = WindowOptions.reasonLength;
				// Calls PrintPartition on every registered converter and empties each inner map,
				// then the outer one. Until UnregisterIcon runs again, HideResource throws
				// KeyNotFoundException for any pair.
				foreach (System.Collections.Generic.KeyValuePair<System.Type, System.Collections.Generic.Dictionary<System.Type, EditorOptions>> group in converters)
				{
					foreach (System.Collections.Generic.KeyValuePair<System.Type, EditorOptions> entry in group.Value)
					{
						entry.Value.PrintPartition();
					}
					group.Value.Clear();
				}
				converters.Clear();
				isOpen = MenuItemHelper.UnregisterIcon(30013) != 0;
			}
		}

		/// <summary>
		/// Looks up by typeof(TKey), then typeof(TValue). An unregistered pair throws
		/// KeyNotFoundException, and calling before the first UnregisterIcon dereferences a null
		/// map. The cast goes through object, so a converter that is not a FormResolver&lt;TKey,
		/// TValue&gt; fails only at run time, with InvalidCastException.
		/// </summary>
		public FormResolver<TKey, TValue> HideResource<TKey, TValue>()
		{
			return (FormResolver<TKey, TValue>)(object)converters[typeof(TKey)][typeof(TValue)];
		}

		/// <summary>
		/// Creates the outer entry for TKey on first use. Adding the same TValue under that TKey a
		/// second time throws ArgumentException.
		/// </summary>
		private void Connect<TKey, TValue>(EditorOptions converter)
		{
			if (!converters.ContainsKey(typeof(TKey)))
			{
				converters.Add(typeof(TKey), new System.Collections.Generic.Dictionary<System.Type, EditorOptions>());
			}
			converters[typeof(TKey)].Add(typeof(TValue), converter);
		}
	}

	/// <summary>
	/// Keeps a database file in place from a stream. UnregisterIcon supplies the stream and is
	/// called once per copy. PrintPartition gives the live file path and HideResource a temporary
	/// path. OrderTextFile decides whether an existing file is rebuilt, and OrderOptions runs after
	/// a file has been written.
	/// </summary>
	public abstract class PluginProvider
	{
		protected abstract System.IO.Stream UnregisterIcon();

		protected abstract string PrintPartition();

		protected abstract string HideResource();

		protected abstract void OrderOptions();

		protected abstract bool OrderTextFile();

		protected abstract System.IO.Stream CloseConfig();

		/// <summary>
		/// If the file is missing, it is created from the stream. If it exists and OrderTextFile
		/// returns true, it is rebuilt with data carried over. Otherwise nothing changes.
		/// </summary>
		public void Connect()
		{
			string path = PrintPartition();
			string directory = System.IO.Path.GetDirectoryName(path);
			if (!System.IO.File.Exists(path))
			{
				// CreateDirectory does nothing if the directory already exists, so only missing
				// folders are made.
				System.IO.Directory.CreateDirectory(directory);
				using (System.IO.Stream source = UnregisterIcon())
				{
					using (System.IO.Stream target = new System.IO.FileStream(path, (System.IO.FileMode)MenuItemHelper.UnregisterIcon(30017)))
					{
						// The stream is copied into the new file before the OrderOptions hook
						// runs. The early return skips the rebuild path.
						source.CopyTo(target);
					}
				}
				OrderOptions();
				return;
			}
			if (OrderTextFile())
			{
				// A fresh copy goes to the temporary path first, so the live file stays readable
				// as the source of the migrations.
				string tempPath = HideResource();
				using (System.IO.Stream source = UnregisterIcon())
				{
					using (System.IO.Stream target = new System.IO.FileStream(tempPath, (System.IO.FileMode)MenuItemHelper.UnregisterIcon(30021)))
					{
						source.CopyTo(target);
					}
				}
				// The three steps read rows from the live file at path and write them into the
				// temporary copy. They must finish before the live file is deleted.
				UpdateBookmark();
				AddOutline();
				UncheckTextFile();
				// The old file is deleted first because File.Move throws when the destination
				// already exists.
				System.IO.File.Delete(path);
				System.IO.File.Move(tempPath, path);
				OrderOptions();
			}
		}

		/// <summary>
		/// Copies rows from the live database into the temporary one using two read queries. Each
		/// result row becomes one formatted write statement built from two integer columns.
		/// Exceptions from this method propagate out of Connect before the live file is touched.
		/// </summary>
		private void UpdateBookmark()
		{
			// Both connections use the same template, formatted with the live path and the
			// temporary path respectively.
			using (Mono.Data.Sqlite.SqliteConnection source = new Mono.Data.Sqlite.SqliteConnection(string.Format(ServerInvoker.UnregisterIcon(1686150), PrintPartition())))
			using (System.Data.IDbConnection target = new Mono.Data.Sqlite.SqliteConnection(string.Format(ServerInvoker.UnregisterIcon(1686150), HideResource())))
			{
				source.Open();
				target.Open();
			using (System.Data.IDbCommand readCommand = source.CreateCommand())
			{
				using (System.Data.IDbCommand writeCommand = target.CreateCommand())
				{
					readCommand.CommandText = string.Format(ServerInvoker.UnregisterIcon(1686165));
					using (System.Data.IDataReader reader = readCommand.ExecuteReader())
					{
						while (reader.Read())
						{
							writeCommand.CommandText = string.Format(ServerInvoker.UnregisterIcon(1686240), reader.GetInt32(MenuItemHelper.UnregisterIcon(30025)), reader.GetInt32(MenuItemHelper.UnregisterIcon(30029)));
							writeCommand.ExecuteNonQuery();
						}
					}
					// The same read and write commands are reused for the second query by
					// replacing their text. This works because the first reader has been disposed
					// by now.
					readCommand.CommandText = string.Format(ServerInvoker.UnregisterIcon(1686390));
					using (System.Data.IDataReader reader = readCommand.ExecuteReader())
					{
						while (reader.Read())
						{
							writeCommand.CommandText = string.Format(ServerInvoker.UnregisterIcon(1686658), reader.GetInt32(MenuItemHelper.UnregisterIcon(30033)), reader.GetInt32(MenuItemHelper.UnregisterIcon(30037)));
							writeCommand.ExecuteNonQuery();
						}
					}
				}
			}
			}
		}

		/// <summary>
		/// Copies one set of rows from the live database to the temporary one, writing two integer
		/// columns per row. Exceptions propagate to Connect.
		/// </summary>
		private void AddOutline()
		{
			using (Mono.Data.Sqlite.SqliteConnection source = new Mono.Data.Sqlite.SqliteConnection(string.Format(ServerInvoker.UnregisterIcon(1686150), PrintPartition())))
			using (System.Data.IDbConnection target = new Mono.Data.Sqlite.SqliteConnection(string.Format(ServerInvoker.UnregisterIcon(1686150), HideResource())))
			{
				source.Open();
				target.Open();
			using (System.Data.IDbCommand readCommand = source.CreateCommand())
			{
				using (System.Data.IDbCommand writeCommand = target.CreateCommand())
				{
					readCommand.CommandText = string.Format(ServerInvoker.UnregisterIcon(1686954));
					using (System.Data.IDataReader reader = readCommand.ExecuteReader())
					{
						while (reader.Read())
						{
							writeCommand.CommandText = string.Format(ServerInvoker.UnregisterIcon(1687202), reader.GetInt32(MenuItemHelper.UnregisterIcon(30041)), reader.GetInt32(MenuItemHelper.UnregisterIcon(30045)));
							writeCommand.ExecuteNonQuery();
						}
					}
				}
			}
			}
		}

		/// <summary>
		/// Copies two sets of rows. Any exception is caught and discarded, so Connect still
		/// replaces the file even if this step stops partway. Rows written before the failure stay
		/// in the temporary copy.
		/// </summary>
		private void UncheckTextFile()
		{
			try
			{
				using (Mono.Data.Sqlite.SqliteConnection source = new Mono.Data.Sqlite.SqliteConnection(string.Format(ServerInvoker.UnregisterIcon(1686150), PrintPartition())))
				using (System.Data.IDbConnection target = new Mono.Data.Sqlite.SqliteConnection(string.Format(ServerInvoker.UnregisterIcon(1686150), HideResource())))
				{
					source.Open();
					target.Open();
				using (System.Data.IDbCommand readCommand = source.CreateCommand())
				{
					using (System.Data.IDbCommand writeCommand = target.CreateCommand())
					{
						readCommand.CommandText = string.Format(ServerInvoker.UnregisterIcon(1687342));
						using (System.Data.IDataReader reader = readCommand.ExecuteReader())
						{
							while (reader.Read())
							{
								// The second value here is a string column, unlike the integer
								// pairs in the other migrations.
								writeCommand.CommandText = string.Format(ServerInvoker.UnregisterIcon(1687449), reader.GetInt32(MenuItemHelper.UnregisterIcon(30049)), reader.GetString(MenuItemHelper.UnregisterIcon(30053)));
								writeCommand.ExecuteNonQuery();
							}
						}
						readCommand.CommandText = string.Format(ServerInvoker.UnregisterIcon(1687546));
						using (System.Data.IDataReader reader = readCommand.ExecuteReader())
						{
							while (reader.Read())
							{
								// Uses the same write template as AddOutline, so rows from both
								// queries are written in the same form.
								writeCommand.CommandText = string.Format(ServerInvoker.UnregisterIcon(1687202), reader.GetInt32(MenuItemHelper.UnregisterIcon(30057)), reader.GetInt32(MenuItemHelper.UnregisterIcon(30061)));
								writeCommand.ExecuteNonQuery();
							}
						}
					}
				}
				}
			}
			catch (System.Exception)
			{
			}
		}
	}

	/// <summary>
	/// When isOffset holds, the id is reduced by QueueProvider.mirrorOffset for the query, and
	/// stored references are raised by the same base. With a base of 1000, id 1005 reads rows for
	/// 5, and a stored 7 becomes 1007.
	/// </summary>
	public sealed class DeviceTable : NodeConverter<int, PartitionTable>
	{
		public DeviceTable(System.Data.IDbConnection connection) : base(connection)
		{
		}

		/// <summary>
		/// Builds a slot array sized by a database count, presets every slot, records a single
		/// value from one row, then fills slots from a second query. Each slot can be written only
		/// once.
		/// </summary>
		protected override PartitionTable UnregisterIcon(System.Data.IDbConnection connection, int id)
		{
			// isOffset comes from comparing whether id lies below QueueProvider.mirrorOffset with
			// a looked-up constant. localId removes the base only when isOffset is true.
			bool isOffset = (id < QueueProvider.mirrorOffset ? 1 : 0) == MenuItemHelper.UnregisterIcon(30065);
			int localId = isOffset ? id - QueueProvider.mirrorOffset : id;
			PartitionTable result = new PartitionTable();
			result.reasonLength = new DirectoryStack();
			using (System.Data.IDbCommand command = connection.CreateCommand())
			{
				command.CommandText = ServerInvoker.UnregisterIcon(1687786);
				// Convert.ToInt32 is used because a scalar result need not arrive as an Int32. The
				// count fixes both the array size and the upper slot bound.
				int count = System.Convert.ToInt32(command.ExecuteScalar());
				result.lm = TreeNodeTree.UnregisterIcon(count);
				// The loop runs until index equals count, giving every slot the same preset value
				// before any row is applied.
				for (int index = MenuItemHelper.UnregisterIcon(30069); index != count; index += MenuItemHelper.UnregisterIcon(30077))
				{
					result.lm[index] = MenuItemHelper.UnregisterIcon(30073);
				}
				command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1687853), localId);
				using (System.Data.IDataReader reader = command.ExecuteReader())
				{
					// Only the first row of this result is used.
					reader.Read();
					result.reasonLength.reasonLength = reader.GetInt32(MenuItemHelper.UnregisterIcon(30081));
				}
				command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1687958), localId);
				using (System.Data.IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						int slot = reader.GetInt32(MenuItemHelper.UnregisterIcon(30085));
						int value = reader.GetInt32(MenuItemHelper.UnregisterIcon(30089)) + (isOffset ? QueueProvider.mirrorOffset : MenuItemHelper.UnregisterIcon(30093));
						// A row is rejected with MenuInvoker if its slot is below the looked-up
						// lower bound, is not below count, or holds an entry that no longer equals
						// the looked-up check value. This stops a repeated slot from overwriting
						// an earlier one.
						if (slot < MenuItemHelper.UnregisterIcon(30097) || slot >= count || result.lm[slot] != MenuItemHelper.UnregisterIcon(30101))
						{
							throw new MenuInvoker();
						}
						result.lm[slot] = value;
					}
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Reads one header row, then a list of DomainSettings. The rows must arrive numbered in
	/// sequence, and their number must match the header's count.
	/// </summary>
	public sealed class ImageEditor : NodeConverter<int, IconEventArgs>
	{
		public ImageEditor(System.Data.IDbConnection connection) : base(connection)
		{
		}

		/// <summary>
		/// Returns the filled IconEventArgs. Each check below throws MenuInvoker when the data
		/// breaks its rule.
		/// </summary>
		protected override IconEventArgs UnregisterIcon(System.Data.IDbConnection connection, int id)
		{
			bool isOffset = (id < QueueProvider.mirrorOffset ? 1 : 0) == MenuItemHelper.UnregisterIcon(30105);
			int localId = isOffset ? id - QueueProvider.mirrorOffset : id;
			IconEventArgs result = new IconEventArgs();
			result.reasonLength = new ViewAttribute();
			using (System.Data.IDbCommand command = connection.CreateCommand())
			{
				command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1688104), localId);
				// The first reader overwrites this starting value with the count read from the
				// header row.
				int count = MenuItemHelper.UnregisterIcon(30109);
				using (System.Data.IDataReader reader = command.ExecuteReader())
				{
					reader.Read();
					result.reasonLength.reasonLength = reader.GetInt32(MenuItemHelper.UnregisterIcon(30113));
					count = reader.GetInt32(MenuItemHelper.UnregisterIcon(30117));
				}
				// Rejects a count or header value below its looked-up bound before any list row is
				// read.
				if (count < MenuItemHelper.UnregisterIcon(30121) || result.reasonLength.reasonLength < MenuItemHelper.UnregisterIcon(30125))
				{
					throw new MenuInvoker();
				}
				result.reasonLength.ip = new System.Collections.Generic.List<DomainSettings>();
				command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1688231), localId);
				using (System.Data.IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						DomainSettings item = new DomainSettings();
						// The list starts empty, so rows must carry indexes 0, 1, 2 and so on, in
						// reader order. For example, rows numbered 0 then 2 throw at the second
						// row.
						if (reader.GetInt32(MenuItemHelper.UnregisterIcon(30129)) != result.reasonLength.ip.Count)
						{
							throw new MenuInvoker();
						}
						item.columnCount = reader.GetInt32(MenuItemHelper.UnregisterIcon(30133));
						item.rowCount = reader.GetInt32(MenuItemHelper.UnregisterIcon(30137));
						// firstIndex is moved into the mirrored range the same way ids are.
						item.firstIndex = reader.GetInt32(MenuItemHelper.UnregisterIcon(30141)) + (isOffset ? QueueProvider.mirrorOffset : MenuItemHelper.UnregisterIcon(30145));
						item.mirrored = isOffset;
						// For mirrored records, timerMap holds the negated column value. For
						// others it takes a looked-up constant and the column is not read.
						item.timerMap = isOffset ? -reader.GetInt32(MenuItemHelper.UnregisterIcon(30153)) : MenuItemHelper.UnregisterIcon(30149);
						result.reasonLength.ip.Add(item);
					}
				}
				// Catches a list shorter than the header's count. For example, a count of 3 with
				// only rows 0 and 1 throws here.
				if (result.reasonLength.ip.Count != count)
				{
					throw new MenuInvoker();
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Same slot scheme as DeviceTable, but stored in a growable list. There is no header row.
	/// </summary>
	public sealed class AddinScope : NodeConverter<int, MethodDictionary>
	{
		public AddinScope(System.Data.IDbConnection connection) : base(connection)
		{
		}

		/// <summary>
		/// Returns the filled MethodDictionary. Rows whose slot fails the checks below throw
		/// MenuInvoker.
		/// </summary>
		protected override MethodDictionary UnregisterIcon(System.Data.IDbConnection connection, int id)
		{
			bool isOffset = (id < QueueProvider.mirrorOffset ? 1 : 0) == MenuItemHelper.UnregisterIcon(30157);
			int localId = isOffset ? id - QueueProvider.mirrorOffset : id;
			MethodDictionary result = new MethodDictionary();
			result.reasonLength = new MethodManager();
			using (System.Data.IDbCommand command = connection.CreateCommand())
			{
				// Uses the same count query as DeviceTable, so both converters size their slots
				// from the same total.
				command.CommandText = ServerInvoker.UnregisterIcon(1687786);
				int count = System.Convert.ToInt32(command.ExecuteScalar());
				result.reasonLength.slots = new System.Collections.Generic.List<int>();
				for (int index = MenuItemHelper.UnregisterIcon(30161); index != count; index += MenuItemHelper.UnregisterIcon(30169))
				{
					// Appends one preset entry per slot, so slots can be indexed from here on.
					result.reasonLength.slots.Add(MenuItemHelper.UnregisterIcon(30165));
				}
				command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1688499), localId);
				using (System.Data.IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						int slot = reader.GetInt32(MenuItemHelper.UnregisterIcon(30173));
						// If mirrorOffset were 1000 and isOffset held, id 1203 would query rows
						// for 203, and a stored 4 would become 1004.
						int value = reader.GetInt32(MenuItemHelper.UnregisterIcon(30177)) + (isOffset ? QueueProvider.mirrorOffset : MenuItemHelper.UnregisterIcon(30181));
						// Rejects a slot outside the looked-up lower bound and count, or one whose
						// entry no longer equals the looked-up check value. This stops a slot from
						// being written twice.
						if (slot < MenuItemHelper.UnregisterIcon(30185) || slot >= count || result.reasonLength.slots[slot] != MenuItemHelper.UnregisterIcon(30189))
						{
							throw new MenuInvoker();
						}
						result.reasonLength.slots[slot] = value;
					}
				}
			}
			return result;
		}
	}
}
