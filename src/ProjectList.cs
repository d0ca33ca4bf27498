/*
 * Keeps a linear history of snapshots taken from a plugin's state, with a cursor that moves back
 * and forward, and passes itself to every registered listener after each change. asx pushes a
 * snapshot after the cursor and drops any entries ahead of it, while ClosePlugin(plugin)
 * overwrites the entry at the cursor; both go through the private ClosePlugin(plugin, index)
 * copier. The XmlElement and XmlNode overloads write and read the whole history, sharing listener
 * and overlay objects between entries through index tables. Callers see entries only through the
 * read-only WindowManager and PartitionHelper interfaces.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace jaldezo
{
	public class ProjectList
	{
		public ProjectList()
		{
		}

		public sealed class StubManager :
			WindowConverter.DialogSite,
			OptionsOptions
		{
			/// <summary>
			/// With the value -1 the size check in asx never matches, because a list count is never
			/// negative, so each push advances the cursor and no oldest entry is dropped.
			/// </summary>
			static readonly int maxStates = -1;

			public delegate void BuilderToken(
				OptionsOptions model);

			List<HistoryEntry> states =
				new List<HistoryEntry>();
			/// <summary>
			/// -1 means no entry; otherwise it is an index into states and marks the entry
			/// InsertPackage returns.
			/// </summary>
			int current = -1;
			List<BuilderToken> listeners =
				new List<BuilderToken>();

			public StubManager(
				int id, ContextInvoker invoker) : base(
					id, invoker)
			{
			}

			public void ClosePlugin(
				BuilderToken listener)
			{
				// Registration is refused once b_ is set, and a null listener is refused too;
				// duplicates are kept and called once per registration.
				if (b_)
				{
					throw new InvalidOperationException();
				}
				if (listener == null)
				{
					throw new ArgumentNullException();
				}
				listeners.Add(listener);
			}

			/// <summary>
			/// Entry under the cursor, or null when the history is empty.
			/// </summary>
			public WindowManager InsertPackage
			{
				get
				{
					if (current < 0)
					{
						return null;
					}
					return states[current];
				}
			}
			/// <summary>
			/// Replaces the entry at the cursor with a fresh snapshot instead of adding one;
			/// returns false without notifying when there is no entry.
			/// </summary>
			public bool ClosePlugin(SymbolOptions.Plugin plugin)
			{
				if (current < 0)
				{
					return false;
				}

				ClosePlugin(plugin, current);

				NotifyListeners();

				return true;
			}

			/// <summary>
			/// True when there is an entry before the cursor to step back to.
			/// </summary>
			public bool DetachPartition
			{
				get
				{
					return (current > 0);
				}
			}

			/// <summary>
			/// True when entries exist after the cursor; on an empty history current + 1 is 0 and
			/// equals the count, so the result is false.
			/// </summary>
			public bool HideConfig
			{
				get
				{
					return (current + 1 != states.Count);
				}
			}

			/// <summary>
			/// Pushes a snapshot: with 5 entries and current 2, RemoveRange(3, 2) leaves 3 entries,
			/// current becomes 3, and a null slot is appended and then filled. On an empty history
			/// current goes from -1 to 0.
			/// </summary>
			public void asx(SymbolOptions.Plugin plugin)
			{
				states.RemoveRange(current + 1, states.Count - current - 1);

				if (states.Count == maxStates)
				{
					states.RemoveAt(0);
				}
				else
				{
					current++;
				}

				// The slot must exist before the copier runs, since the copier assigns
				// states[index] rather than adding.
				states.Add(null);
				ClosePlugin(plugin, current);

				NotifyListeners();
			}

			/// <summary>
			/// Drops entries after the cursor: all of them, or with onlyEmpty only those whose
			/// projection list is empty. Entries up to the cursor are kept, and listeners are told
			/// only when something was removed.
			/// </summary>
			public bool ClosePlugin(bool onlyEmpty)
			{
				if (states.Count == 0)
				{
					return false;
				}

				bool removed = false;
				int index = current + 1;
				while (index != states.Count)
				{
					if (!onlyEmpty ||
						states[index].PrintPartition.Count == 0)
					{
						// The post-decrement and the index++ below cancel out, so the entry that
						// slid into this position is checked next.
						states.RemoveAt(index--);
						removed = true;
					}
					index++;
				}

				if (removed)
				{
					NotifyListeners();
				}

				return removed;
			}
			/// <summary>
			/// Steps the cursor back one; entry 0 is the floor, so it returns false at 0 or on an
			/// empty history.
			/// </summary>
			public bool ClosePlugin()
			{
				if (current <= 0)
				{
					return false;
				}

				current--;

				NotifyListeners();
				return true;
			}
			/// <summary>
			/// Steps forward; returns false when the cursor already sits on the last entry,
			/// including the empty case where -1 + 1 equals the count 0.
			/// </summary>
			public bool EditDirectory()
			{
				if (current + 1 == states.Count)
				{
					return false;
				}

				current++;

				NotifyListeners();
				return true;
			}

			/// <summary>
			/// Writes the history under element in three parts: a deduplicated table of listener
			/// objects, a deduplicated table of tile overlays, then one Item per entry that refers
			/// to those tables by position. Entries that share an object therefore share one
			/// serialized copy.
			/// </summary>
			public void ClosePlugin(
				XmlElement element)
			{
				List<OptionsContext.BookmarkType>
				bookmarks = new List<OptionsContext.BookmarkType>();
				List<ImageDictionary.MenuItemFactory>
				tileOverlays = new List<ImageDictionary.MenuItemFactory>();

				int i;
				// The first pass builds the tables; the three listener fields of every entry go
				// into one shared list, each added only if no item compared with != matches it.
				for (int s = 0; s != states.Count; s++)
				{
					WindowManager state = states[s];
					for (i = 0;
						i != bookmarks.Count && bookmarks[i] != state.HideResource;
						i++) { }
					if (i == bookmarks.Count)
					{
						bookmarks.Add(state.HideResource);
					}
					for (i = 0;
						i != bookmarks.Count && bookmarks[i] != state.OrderOptions;
						i++) { }
					if (i == bookmarks.Count)
					{
						bookmarks.Add(state.OrderOptions);
					}
					for (i = 0;
						i != bookmarks.Count && bookmarks[i] != state.OrderTextFile;
						i++) { }
					if (i == bookmarks.Count)
					{
						bookmarks.Add(state.OrderTextFile);
					}
					for (i = 0;
						i != tileOverlays.Count && tileOverlays[i] != state.CloseConfig;
						i++) { }
					if (i == tileOverlays.Count)
					{
						tileOverlays.Add(state.CloseConfig);
					}
				}
				XmlElement bookmarksElement =
					element.OwnerDocument.CreateElement("Bookmarks");
				element.AppendChild(bookmarksElement);
				bookmarksElement.SetAttribute("size", bookmarks.Count.ToString());
				for (int b = 0; b != bookmarks.Count; b++)
				{
					XmlElement bookmarkElement =
						element.OwnerDocument.CreateElement("Bookmark");
					bookmarksElement.AppendChild(bookmarkElement);
					bookmarkElement.SetAttribute("index", b.ToString());
					bookmarks[b].OrderTextFile(bookmarkElement);
				}

				XmlElement tileOverlaysElement =
					element.OwnerDocument.CreateElement("TileOverlays");
				element.AppendChild(tileOverlaysElement);
				tileOverlaysElement.SetAttribute("size", tileOverlays.Count.ToString());
				for (int t = 0; t != tileOverlays.Count; t++)
				{
					// Overlay children are also named Bookmark, and the loader selects that name
					// under TileOverlays, so both sides must change together.
					XmlElement tileOverlayElement =
						element.OwnerDocument.CreateElement("Bookmark");
					tileOverlaysElement.AppendChild(tileOverlayElement);
					tileOverlayElement.SetAttribute("index", t.ToString());
					tileOverlays[t].AddOutline(tileOverlayElement);
				}

				XmlElement itemsElement =
					element.OwnerDocument.CreateElement("It");
				element.AppendChild(itemsElement);
				itemsElement.SetAttribute("size", states.Count.ToString());
				itemsElement.SetAttribute("current", current.ToString());
				for (int s = 0; s != states.Count; s++)
				{
					WindowManager
					state = states[s];
					XmlElement itemElement =
						element.OwnerDocument.CreateElement("Item");
					itemsElement.AppendChild(itemElement);
					itemElement.SetAttribute("index", s.ToString());
					itemElement.SetAttribute("name", state.Connect);
					itemElement.SetAttribute(
						"bFlatMarkerFlag",
						state.UpdateBookmark.ToString());
					itemElement.SetAttribute(
						"fMarkerXAnchor",
						state.AddOutline.ToString());
					itemElement.SetAttribute(
						"fMarkerYAnchor",
						state.UncheckTextFile.ToString());
					// These searches have no bound check; they rely on the first pass having put
					// every object of this entry into the table.
					for (i = 0;
						bookmarks[i] != state.HideResource;
						i++) { }
					itemElement.SetAttribute(
						"markerClicklistenerindex",
						i.ToString());
					for (i = 0;
						bookmarks[i] != state.OrderOptions;
						i++) { }
					itemElement.SetAttribute(
						"infoWindowClicklistenerindex",
						i.ToString());
					for (i = 0;
						bookmarks[i] != state.OrderTextFile;
						i++) { }
					itemElement.SetAttribute(
						"markerDragListenerindex",
						i.ToString());
					for (i = 0;
						tileOverlays[i] != state.CloseConfig;
						i++) { }
					itemElement.SetAttribute(
						"tileOverlayindex",
						i.ToString());

					XmlElement projectsElement =
						element.OwnerDocument.CreateElement("Projects");
					itemElement.AppendChild(projectsElement);
					projectsElement.SetAttribute("zoom", state.UnregisterIcon.ToString());

					for (int p = 0; p !=
						state.PrintPartition.Count; p++)
					{
						PartitionHelper projection =
							state.PrintPartition[p];
						XmlElement projectionElement =
							element.OwnerDocument.CreateElement(
								"Projection");
						projectsElement.AppendChild(projectionElement);
						projectionElement.SetAttribute(
							"zoomLevel",
							projection.UnregisterIcon.ToString());
						projectionElement.SetAttribute(
							"width",
							projection.PrintPartition.Width.ToString());
						projectionElement.SetAttribute(
							"height",
							projection.PrintPartition.Height.ToString());
						// centerX takes the point's Y and centerY its X; the loader builds the
						// point from centerY then centerX, so each value returns to its own
						// component.
						projectionElement.SetAttribute(
							"centerX",
							projection.HideResource.Y.ToString());
						projectionElement.SetAttribute(
							"centerY",
							projection.HideResource.X.ToString());
						projectionElement.SetAttribute(
							"bearing",
							projection.OrderOptions.ToString());
					}
				}
			}

			/// <summary>
			/// Rebuilds history entries from the layout written above. It creates new listener and
			/// overlay objects from the two tables and links each entry to them by the stored
			/// indices. Entries are appended to states, which is not cleared here, and current is
			/// taken from the It element.
			/// </summary>
			public void ClosePlugin(XmlNode node)
			{
				List<OptionsContext.BookmarkType>
				bookmarks = new List<OptionsContext.BookmarkType>();
				List<ImageDictionary.MenuItemFactory>
				tileOverlays = new List<ImageDictionary.MenuItemFactory>();

				foreach (XmlNode bookmarkNode in
					node.SelectSingleNode(
						"Bookmarks").SelectNodes(
						"Bookmark"))
				{
					OptionsContext.PcitureSite.ProcessSet bookmark =
						new OptionsContext.PcitureSite.ProcessSet();
					bookmark.CloseConfig(bookmarkNode);
					bookmarks.Add(bookmark);
				}
				foreach (XmlNode tileOverlayNode in
					node.SelectSingleNode(
						"TileOverlays").SelectNodes(
						"Bookmark"))
				{
					ImageDictionary.BitmapDesigner
					tileOverlay = new ImageDictionary.BitmapDesigner();
					tileOverlay.UncheckTextFile(tileOverlayNode);
					tileOverlays.Add(tileOverlay);
				}
				// Used for any entry that carries no markerDragListenerindex attribute.
				OptionsContext.PcitureSite.ProcessSet
				defaultDragListener = new
					OptionsContext.PcitureSite.ProcessSet();
				defaultDragListener.storedCommonOnly = true;
				defaultDragListener.storedSortMode = true;
				List<int> values = new List<int>();
				values.Add(3);
				values.Add(1);
				values.Add(2);
				values.Add(4);
				defaultDragListener.storedIds = values;

				XmlNode itemsNode = node.SelectSingleNode("It");
				current = Convert.ToInt32(DiskEditor.UnregisterIcon(itemsNode).GetAttribute("current"));
				foreach (XmlNode itemNode in itemsNode.SelectNodes("Item"))
				{
					XmlElement itemElement = DiskEditor.UnregisterIcon(itemNode);
					HistoryEntry
					state = new HistoryEntry();
					states.Add(state);

					state.name = itemElement.GetAttribute("name");
					state.flatMarker = bool.Parse(itemElement.GetAttribute("bFlatMarkerFlag"));
					state.markerXAnchor = Convert.ToInt32(itemElement.GetAttribute("fMarkerXAnchor"));
					state.markerYAnchor = Convert.ToInt32(itemElement.GetAttribute("fMarkerYAnchor"));
					int clickIndex = Convert.ToInt32(itemElement.GetAttribute("markerClicklistenerindex"));
					state.markerClickListener = bookmarks[clickIndex];
					int infoWindowIndex = Convert.ToInt32(itemElement.GetAttribute("infoWindowClicklistenerindex"));
					state.infoWindowClickListener = bookmarks[infoWindowIndex];
					if (itemElement.HasAttribute("markerDragListenerindex"))
					{
						int dragIndex = Convert.ToInt32(itemElement.GetAttribute("markerDragListenerindex"));
						state.markerDragListener = bookmarks[dragIndex];
					}
					else
					{
						state.markerDragListener = defaultDragListener;
					}
					int tileOverlayIndex = Convert.ToInt32(itemElement.GetAttribute("tileOverlayindex"));
					state.tileOverlay = tileOverlays[tileOverlayIndex];

					XmlNode projectsNode = itemNode.SelectSingleNode("Projects");
					state.zoom = Convert.ToInt32(DiskEditor.UnregisterIcon(projectsNode).GetAttribute("zoom"));
					foreach (XmlNode projectionNode in projectsNode.SelectNodes("Projection"))
					{
						XmlElement projectionElement = DiskEditor.UnregisterIcon(projectionNode);
						ProjectionEntry
						projection = new ProjectionEntry();
						state.projections.Add(projection);
						projection.zoomLevel = Convert.ToInt32(projectionElement.GetAttribute("zoomLevel"));
						projection.size = new SizeF(
							(float)Convert.ToDouble(projectionElement.GetAttribute("width")),
							(float)Convert.ToDouble(projectionElement.GetAttribute("height")));
						projection.center = new PointF(
							(float)Convert.ToDouble(projectionElement.GetAttribute("centerY")),
							(float)Convert.ToDouble(projectionElement.GetAttribute("centerX")));
						projection.order = Convert.ToInt32(projectionElement.GetAttribute("bearing"));
					}
				}

				NotifyListeners();
			}

			protected override void PrintPartition()
			{
			}

			protected override void HideResource()
			{
			}

			/// <summary>
			/// Empties both the history and the listener list.
			/// </summary>
			protected override void UnregisterIcon()
			{
				states.Clear();
				listeners.Clear();
			}

			/// <summary>
			/// Copies plugin state into a new HistoryEntry at states[index], which must already
			/// exist. Each toolbar entry becomes one projection with order 0, then positions in the
			/// settings list set the order. For example, with the list [2, 0], projection 2 gets
			/// order 0, projection 0 gets order 1, and the others keep 0.
			/// </summary>
			void ClosePlugin(SymbolOptions.Plugin plugin, int index)
			{
				PathOptions.MenuTable
				table = plugin.BuildProject;
				HistoryEntry state = new HistoryEntry();
				states[index] = state;
				for (int t = 0; t !=
					table.ProcessToolbar.Count; t++)
				{
					ProjectionEntry projection = new ProjectionEntry();
					PathOptions.WindowContext context = table.ProcessToolbar[t];
					projection.zoomLevel = context.UnregisterIcon.UnregisterIcon;
					projection.size = context.UnregisterIcon.OrderOptions;
					projection.center = context.UnregisterIcon.OrderTextFile;
					projection.order = 0;
					state.projections.Add(projection);
				}
				PathOptions.WindowSettings
				settings = table.ExitDrive();
				for (int o = 0; o !=
					settings.UnregisterIcon.Count; o++)
				{
					// Each value in the list must be a valid projection index, or the indexer
					// throws.
					state.projections[settings.UnregisterIcon[o]].order = o;
				}

				state.zoom = settings.PrintPartition;
				state.markerClickListener = plugin.GenerateIcon.InsertPackage;
				state.infoWindowClickListener = plugin.LoadActivity.InsertPackage;
				state.markerDragListener = plugin.ReduceForm.InsertPackage;
				state.tileOverlay = plugin.SplitPane;
				state.name = plugin.PublishDrive;
				state.flatMarker = plugin.SearchMemory;
				state.markerXAnchor = plugin.BuildProject.UncheckAddin.ExtractPlugin;
				state.markerYAnchor = plugin.BuildProject.UncheckAddin.DisposeMenu;
			}

			/// <summary>
			/// Calls listeners in registration order and passes this; a listener added during the
			/// loop is still reached, because Count is read on each round.
			/// </summary>
			void NotifyListeners()
			{
				int index = 0;
				while (index != listeners.Count)
				{
					listeners[index](this);
					index++;
				}
			}

			/// <summary>
			/// Mutable snapshot: the loader and the copier set its fields directly, while outside
			/// code reads them through the WindowManager properties.
			/// </summary>
			sealed class HistoryEntry : WindowManager
			{
				public OptionsContext.BookmarkType markerClickListener;
				public OptionsContext.BookmarkType infoWindowClickListener;
				public OptionsContext.BookmarkType markerDragListener;
				public ImageDictionary.MenuItemFactory tileOverlay;
				public bool flatMarker;
				public int zoom = 0;
				public List<ProjectionEntry> projections =
					new List<ProjectionEntry>();
				public string name = "";
				public int markerXAnchor = 0;
				public int markerYAnchor = 0;

				public int UnregisterIcon
				{
					get
					{
						return zoom;
					}
				}
				public IReadOnlyList<PartitionHelper> PrintPartition
				{
					get
					{
						return projections;
					}
				}
				public OptionsContext.BookmarkType HideResource
				{
					get
					{
						return markerClickListener;
					}
				}
				public OptionsContext.BookmarkType OrderOptions
				{
					get
					{
						return infoWindowClickListener;
					}
				}
				public OptionsContext.BookmarkType OrderTextFile
				{
					get
					{
						return markerDragListener;
					}
				}
				public ImageDictionary.MenuItemFactory CloseConfig
				{
					get
					{
						return tileOverlay;
					}
				}
				public string Connect
				{
					get
					{
						return name;
					}
				}
				public bool UpdateBookmark
				{
					get
					{
						return flatMarker;
					}
				}
				public int AddOutline
				{
					get
					{
						return markerXAnchor;
					}
				}
				public int UncheckTextFile
				{
					get
					{
						return markerYAnchor;
					}
				}
			}
			/// <summary>
			/// One projection of an entry; order is its position in the settings list, and 0 when
			/// it is not listed.
			/// </summary>
			sealed class ProjectionEntry : PartitionHelper
			{
				public int zoomLevel;
				public SizeF size;
				public PointF center;
				public int order = 0;

				public int UnregisterIcon
				{
					get
					{
						return zoomLevel;
					}
				}
				public SizeF PrintPartition
				{
					get
					{
						return size;
					}
				}
				public PointF HideResource
				{
					get
					{
						return center;
					}
				}
				public int OrderOptions
				{
					get
					{
						return order;
					}
				}
			}
		}
		/// <summary>
		/// StubManager answers these as the entry at the cursor, whether an entry lies before it,
		/// and whether any lie after it.
		/// </summary>
		public interface OptionsOptions
		{
			WindowManager InsertPackage
			{
				get;
			}

			bool DetachPartition
			{
				get;
			}

			bool HideConfig
			{
				get;
			}
		}
		public interface PartitionHelper
		{
			int UnregisterIcon
			{
				get;
			}

			SizeF PrintPartition
			{
				get;
			}

			PointF HideResource
			{
				get;
			}

			int OrderOptions
			{
				get;
			}
		}
		/// <summary>
		/// Read-only view of one history entry; HistoryEntry shows which field backs each property.
		/// </summary>
		public interface WindowManager
		{
			int UnregisterIcon
			{
				get;
			}

			IReadOnlyList<PartitionHelper> PrintPartition
			{
				get;
			}

			OptionsContext.BookmarkType HideResource
			{
				get;
			}

			OptionsContext.BookmarkType OrderOptions
			{
				get;
			}

			OptionsContext.BookmarkType OrderTextFile
			{
				get;
			}

			ImageDictionary.MenuItemFactory CloseConfig
			{
				get;
			}

			string Connect
			{
				get;
			}

			bool UpdateBookmark
			{
				get;
			}

			int AddOutline
			{
				get;
			}

			int UncheckTextFile
			{
				get;
			}
		}
	}
}
