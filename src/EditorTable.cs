/*
 * Keeps a tiled multi-resolution image in step with a view. The view's zoom picks a level, and the
 * visible world area picks which tiles of that level to request. Loaded or substitute images
 * become marks, each pairing a source rectangle in an image with a target rectangle on screen.
 * Setting Grid or View, and each tile load, leads into UpdateTiles or UpdateMarks; these rebuild
 * the shared _tiles and _helpers lists and then notify every registered handler. Positions move
 * between world units, level pixels (ToLevel, ToWorld) and screen rectangles from the view.
 */
namespace jaldezo
{
	/// <summary>
	/// 定义分块多分辨率图像的工作区模型。
	/// <para>根据视图的缩放选取层级，管理可见网格块的加载与释放，并生成用于显示的标记。</para>
	/// </summary>
	public class EditorTable
	{
	#region 内嵌的类型

		/// <summary>
		/// 工作区模型的实现。
		/// </summary>
		public sealed class MenuItemDictionary : WindowConverter.DialogSite, EmulatorDesigner, WindowConverter.ActivityInvoker
		{
			#region 字段

			/// <summary>
			/// The image being shown; while it is null no tiles are created and UpdateTiles returns
			/// early.
			/// </summary>
			TextFileInfo _grid;
			/// <summary>
			/// The coarsest-level tile, held outside _tiles so the pruning passes never remove it;
			/// AddChildMarks uses it as the last fallback.
			/// </summary>
			DriveSerializer _rootTile;
			MenuSite.SelectionInfo _view;
			/// <summary>
			/// Marks rebuilt by UpdateMarks; ExtractDomain returns this same list, so readers see
			/// each rebuild in place rather than a snapshot.
			/// </summary>
			readonly System.Collections.Generic.List<BookmarkStack> _helpers = new System.Collections.Generic.List<BookmarkStack>();
			readonly System.Collections.Generic.List<DriveSerializer> _tiles = new System.Collections.Generic.List<DriveSerializer>();
			/// <summary>
			/// Extra room around the view rectangle, so tiles just past the edge are requested
			/// before they scroll into sight.
			/// </summary>
			float _margin = MenuItemHelper.arh(44391);
			/// <summary>
			/// Zoom threshold for level selection in LevelOfScale; the constructor replaces this
			/// initial value.
			/// </summary>
			float _cellSize = MenuItemHelper.arh(44395);
			/// <summary>
			/// Handlers called by RaiseChanged in the order they were added.
			/// </summary>
			readonly System.Collections.Generic.List<BuilderContext> _changedHandlers = new System.Collections.Generic.List<BuilderContext>();

			#endregion

			#region 构造

			/// <summary>
			/// 初始化 EditorTable.MenuItemDictionary 类的新实例。
			/// </summary>
			/// <param name="id">模型的标识。</param>
			/// <param name="host">此类的显示界面。</param>
			/// <param name="view">此工作区模型使用的视图。</param>
			/// <param name="cellSize">用于选取层级的缩放阈值。</param>
			/// <exception cref="System.ArgumentNullException">参数 <paramref name="view"/> 为空（引用）。</exception>
			public MenuItemDictionary(int id, ContextInvoker host, MenuSite.SelectionInfo view, float cellSize)
				: base(id, host)
			{
				// UpdateTiles dereferences _view without a check, so a null view is refused here
				// and again in SetView.
				if (view == null)
					throw new System.ArgumentNullException();
				_view = view;
				_cellSize = cellSize;
			}

			#endregion

			#region 添加变更通知

			/// <summary>
			/// 添加在工作区标记发生变化时调用的处理程序。
			/// </summary>
			/// <param name="handler">将添加的处理程序。</param>
			/// <exception cref="System.ArgumentNullException">参数 <paramref name="handler"/> 为空（引用）。</exception>
			/// <exception cref="System.InvalidOperationException">此工作区模型已被释放。</exception>
			public void ClosePlugin(BuilderContext handler)
			{
				// This check comes before the null check, so when it trips the caller gets
				// InvalidOperationException even for a null handler.
				if (b_)
					throw new System.InvalidOperationException();
				if (handler == null)
					throw new System.ArgumentNullException();
				// Duplicates are not filtered; a handler added twice is called twice per change.
				_changedHandlers.Add(handler);
			}

			#endregion

			#region 实现的公共成员

			/// <summary>
			/// 获取当前用于显示的标记。
			/// </summary>
			public System.Collections.Generic.IReadOnlyList<NodeProvider> ExtractDomain { get { return _helpers; } }

			/// <summary>
			/// 获取或设置工作区显示的分块图像。
			/// </summary>
			public TextFileInfo Grid
			{
				get { return _grid; }
				// SetGrid runs only for a different value, because it releases every tile and
				// request and starts again from a new root tile.
				set { if (value != _grid) SetGrid(value); }
			}

			/// <summary>
			/// 获取或设置工作区使用的视图。
			/// </summary>
			public MenuSite.SelectionInfo View
			{
				get { return _view; }
				// No equality check here, so reassigning the same view still recomputes tiles and
				// marks.
				set { SetView(value); }
			}

			/// <summary>
			/// 从工作区释放所有网格块。
			/// </summary>
			protected override void UnregisterIcon()
			{
				// ReleaseTiles raises the change notification itself, so handlers still registered
				// receive one last call with an empty mark list before they are cleared below.
				ReleaseTiles();
				_view = null;
				_changedHandlers.Clear();
			}

			/// <summary>
			/// 实现到工作区中的呈现。
			/// </summary>
			protected override void PrintPartition() { }

			/// <summary>
			/// 请求此工作区模型实现隐藏。
			/// </summary>
			protected override void HideResource() { }

			#endregion

			#region 实现的私有成员

			void SetGrid(TextFileInfo grid)
			{
				if (b_)
					throw new System.InvalidOperationException();
				// 释放已存在的网格块和标记。
				ReleaseTiles();
				// Assigned after ReleaseTiles, because ReleaseTiles overwrites _grid.
				_grid = grid;
				if (_grid != null)
				{
					// 建立最粗层级的根网格块。
					_rootTile = new DriveSerializer();
					_rootTile.IsCurrent = MenuItemHelper.UnregisterIcon(44015) != 0;
					_rootTile.X = MenuItemHelper.UnregisterIcon(44019);
					_rootTile.Y = MenuItemHelper.UnregisterIcon(44023);
					// The root level is derived from the number of levels in PrintPartition;
					// LevelBounds is one square of _grid.UnregisterIcon pixels per side, and
					// WorldBounds follows from it through ToWorld.
					_rootTile.Level = _grid.PrintPartition.Count - MenuItemHelper.UnregisterIcon(44027);
					_rootTile.Scale = ScaleOfLevel(_rootTile.Level);
					_rootTile.LevelBounds = new System.Drawing.RectangleF(MenuItemHelper.arh(44031), MenuItemHelper.arh(44035), _grid.UnregisterIcon, _grid.UnregisterIcon);
					_rootTile.WorldBounds = ToWorld(_rootTile.Scale, (float)_grid.PrintPartition[_rootTile.Level].OrderOptions, _rootTile.LevelBounds);
					// The root request passes null where other tiles pass OnTileLoaded, so the
					// root's arrival alone does not rebuild the marks; it appears at the next
					// UpdateMarks.
					_rootTile.Request = base.ClosePlugin.HideResource<int, MenuItemProvider>().UnregisterIcon(_grid.PrintPartition[_rootTile.Level].HideResource(MenuItemHelper.UnregisterIcon(44039), MenuItemHelper.UnregisterIcon(44043)), null);
				}
				UpdateTiles();
			}

			void SetView(MenuSite.SelectionInfo view)
			{
				if (b_)
					throw new System.InvalidOperationException();
				if (view == null)
					throw new System.ArgumentNullException();
				_view = view;
				UpdateTiles();
			}

			/// <summary>
			/// Releases every tile request, the root's included, empties the marks and notifies
			/// handlers; _tiles is emptied but _rootTile keeps its reference.
			/// </summary>
			void ReleaseTiles()
			{
				for (int i = MenuItemHelper.UnregisterIcon(44047); i != _tiles.Count; i += MenuItemHelper.UnregisterIcon(44051))
					_tiles[i].Request.PrintPartition();
				_tiles.Clear();
				if (_rootTile != null)
					_rootTile.Request.PrintPartition();
				_helpers.Clear();
				_grid = ActivityDictionary.reasonLength;
				RaiseChanged();
			}

			/// <summary>
			/// Brings _tiles in line with the view in four passes: prune or reflag existing tiles
			/// against the new level and visible area, request missing tiles of that level, refresh
			/// every ScreenBounds, then rebuild the marks.
			/// </summary>
			void UpdateTiles()
			{
				if (b_)
					throw new System.InvalidOperationException();
				if (_grid == null)
					return;
				System.Drawing.SizeF viewSize = _view.UnregisterIcon;
				// The view rectangle is widened by _margin and passed through _view.CloseConfig;
				// the result is tested against WorldBounds, so it is used in world coordinates.
				System.Drawing.RectangleF visible = _view.CloseConfig(new System.Drawing.RectangleF(-_margin, -_margin, viewSize.Width + _margin, viewSize.Height + _margin));
				// The zoom picks a level, then the level count of PrintPartition caps it so
				// indexing PrintPartition[level] stays in range.
				int level = LevelOfScale(_view.HideResource);
				level = System.Math.Min(level, _grid.PrintPartition.Count - MenuItemHelper.UnregisterIcon(44055));
				float scale = ScaleOfLevel(level);
				// Removal uses RemoveAt and then steps i back, so the element that slides into
				// slot i is still examined.
				for (int i = MenuItemHelper.UnregisterIcon(44059); i != _tiles.Count; i += MenuItemHelper.UnregisterIcon(44087))
				{
					var tile = _tiles[i];
					if (tile.IsCurrent)
					{
						// A current tile is dropped when out of view, too many levels from the
						// target, or on another level without its image, since an unloaded tile of
						// the wrong level cannot stand in for anything.
						if (!visible.IntersectsWith(tile.WorldBounds) || System.Math.Abs(tile.Level - level) > MenuItemHelper.UnregisterIcon(44063) || tile.Level != level && tile.Request.UnregisterIcon == null)
						{
							tile.Request.PrintPartition();
							_tiles.RemoveAt(i);
							i -= MenuItemHelper.UnregisterIcon(44067);
						}
						else if (tile.Level != level) // 已加载的其他层级网格块保留为替代显示。
						{
							// A loaded tile on another level is reflagged rather than dropped, so
							// it can fill in while the new level loads.
							if (tile.Request.UnregisterIcon != null)
								tile.IsCurrent = MenuItemHelper.UnregisterIcon(44071) != 0;
						}
					}
					else if (!visible.IntersectsWith(tile.WorldBounds) || System.Math.Abs(tile.Level - level) > MenuItemHelper.UnregisterIcon(44075))
					{
						tile.Request.PrintPartition();
						_tiles.RemoveAt(i);
						i -= MenuItemHelper.UnregisterIcon(44079);
					}
					else if (tile.Level == level)
					{
						_tiles[i].IsCurrent = MenuItemHelper.UnregisterIcon(44083) != 0;
					}
				}
				var range = ToLevel(scale, (float)_grid.PrintPartition[level].OrderOptions, visible);
				// The visible area, now in level pixels, becomes tile indices by division by the
				// tile size, clamped to the level's tile counts; the cast to int comes before the
				// division and truncates toward zero. Example: tile size 256 and range.Left 600
				// give minX = 600 / 256 = 2.
				int minX = System.Math.Max((int)range.Left / _grid.UnregisterIcon, MenuItemHelper.UnregisterIcon(44091));
				int minY = System.Math.Max((int)range.Top / _grid.UnregisterIcon, MenuItemHelper.UnregisterIcon(44095));
				int maxX = System.Math.Min((int)range.Right / _grid.UnregisterIcon, _grid.PrintPartition[level].UnregisterIcon - MenuItemHelper.UnregisterIcon(44099));
				int maxY = System.Math.Min((int)range.Bottom / _grid.UnregisterIcon, _grid.PrintPartition[level].PrintPartition - MenuItemHelper.UnregisterIcon(44103));
				for (int y = minY; y <= maxY; y += MenuItemHelper.UnregisterIcon(44123))
					for (int x = minX; x <= maxX; x += MenuItemHelper.UnregisterIcon(44119))
					{
						int i = MenuItemHelper.UnregisterIcon(44107);
						// Linear search for a current tile at this X and Y; Level is not compared,
						// so whatever current tile survived pruning at this cell is reused.
						while (i != _tiles.Count && (!_tiles[i].IsCurrent || _tiles[i].X != x || _tiles[i].Y != y))
							i += MenuItemHelper.UnregisterIcon(44111);
						if (i == _tiles.Count) // 若没有匹配的网格块，则请求新的网格块。
						{
							var tile = new DriveSerializer();
							tile.IsCurrent = MenuItemHelper.UnregisterIcon(44115) != 0;
							tile.X = x;
							tile.Y = y;
							tile.Level = level;
							tile.Scale = scale;
							tile.LevelBounds = new System.Drawing.RectangleF((float)x * _grid.UnregisterIcon, (float)y * _grid.UnregisterIcon, _grid.UnregisterIcon, _grid.UnregisterIcon);
							tile.WorldBounds = ToWorld(tile.Scale, (float)_grid.PrintPartition[level].OrderOptions, tile.LevelBounds);
							// New tiles pass OnTileLoaded, so each completed load rebuilds the
							// marks.
							tile.Request = base.ClosePlugin.HideResource<int, MenuItemProvider>().UnregisterIcon(_grid.PrintPartition[level].HideResource(x, y), new TextFileList<int, MenuItemProvider>(OnTileLoaded));
							_tiles.Add(tile);
						}
					}
				// Screen bounds are refreshed for every tile, not only new ones, because the view
				// may have panned or zoomed since they were created.
				_rootTile.ScreenBounds = _view.OrderTextFile(_rootTile.WorldBounds);
				for (int k = MenuItemHelper.UnregisterIcon(44127); k != _tiles.Count; k += MenuItemHelper.UnregisterIcon(44131))
					_tiles[k].ScreenBounds = _view.OrderTextFile(_tiles[k].WorldBounds);
				UpdateMarks();
			}

			/// <summary>
			/// Rebuilds the mark list from scratch: each current tile adds its own image if loaded,
			/// otherwise a loaded-or-pending parent one level coarser, or failing that its finer
			/// children and, when those fall short, a piece of the root image.
			/// </summary>
			void UpdateMarks()
			{
				if (b_)
					throw new System.InvalidOperationException();
				_helpers.Clear();
				int missingCount = MenuItemHelper.UnregisterIcon(44135); // 尚未加载的当前层级网格块数。
				for (int i = MenuItemHelper.UnregisterIcon(44139); i != _tiles.Count; i += MenuItemHelper.UnregisterIcon(44147))
				{
					var tile = _tiles[i];
					if (tile.IsCurrent)
					{
						if (!TryAddTileMark(tile))
						{
							missingCount += MenuItemHelper.UnregisterIcon(44143);
							if (!TryAddParentMark(tile))
								AddChildMarks(tile);
						}
					}
				}
				if (missingCount == 0) // 当前层级全部加载后，释放替代显示用的网格块。
				{
					for (int r = MenuItemHelper.UnregisterIcon(44151); r != _tiles.Count; r += MenuItemHelper.UnregisterIcon(44159))
					{
						var tile = _tiles[r];
						if (!tile.IsCurrent)
						{
							tile.Request.PrintPartition();
							_tiles.RemoveAt(r);
							r -= MenuItemHelper.UnregisterIcon(44155);
						}
					}
				}
				// Handlers are notified after every rebuild, including one started by a tile load.
				RaiseChanged();
			}

			/// <summary>
			/// Draws the whole tile image, Source being one tile-size square, into the tile's
			/// ScreenBounds with padded Target size; a request whose image is still null yields no
			/// mark.
			/// </summary>
			bool TryAddTileMark(DriveSerializer tile)
			{
				if (tile.Request.UnregisterIcon == null)
					return MenuItemHelper.UnregisterIcon(44163) != 0;
				var mark = new BookmarkStack();
				mark.Source = new System.Drawing.Rectangle(MenuItemHelper.UnregisterIcon(44167), MenuItemHelper.UnregisterIcon(44171), _grid.UnregisterIcon, _grid.UnregisterIcon);
				mark.Target = new System.Drawing.Rectangle((int)tile.ScreenBounds.Left, (int)tile.ScreenBounds.Top, (int)tile.ScreenBounds.Width + MenuItemHelper.UnregisterIcon(44175), (int)tile.ScreenBounds.Height + MenuItemHelper.UnregisterIcon(44179));
				mark.Image = tile.Request.UnregisterIcon;
				_helpers.Add(mark);
				return MenuItemHelper.UnregisterIcon(44183) != 0;
			}

			bool TryAddParentMark(DriveSerializer tile)
			{
				DriveSerializer parent = null;
				for (int i = MenuItemHelper.UnregisterIcon(44187); i != _tiles.Count && parent == null; i += MenuItemHelper.UnregisterIcon(44207))
				{
					var candidate = _tiles[i];
					int candidateOffset = _grid.PrintPartition[candidate.Level].OrderOptions;
					if (!candidate.IsCurrent && tile.Level + MenuItemHelper.UnregisterIcon(44191) == candidate.Level && (tile.X + ((uint)candidateOffset > (uint)MenuItemHelper.UnregisterIcon(44195) ? 1 : 0)) / MenuItemHelper.UnregisterIcon(44199) == candidate.X && tile.Y / MenuItemHelper.UnregisterIcon(44203) == candidate.Y)
						parent = candidate;
				}
				if (parent == null)
					return MenuItemHelper.UnregisterIcon(44211) != 0;
				int offset = _grid.PrintPartition[parent.Level].OrderOptions;
				var mark = new BookmarkStack();
				// Source picks the part of the parent image over this tile: when the shifted X
				// equals parent.X times the divisor the origin is used, otherwise an offset of the
				// tile size divided by a constant; Y follows the same rule without a shift.
				mark.Source = new System.Drawing.Rectangle(tile.X + ((uint)offset > (uint)MenuItemHelper.UnregisterIcon(44215) ? 1 : 0) == parent.X * MenuItemHelper.UnregisterIcon(44219) ? MenuItemHelper.UnregisterIcon(44227) : _grid.UnregisterIcon / MenuItemHelper.UnregisterIcon(44223), tile.Y == parent.Y * MenuItemHelper.UnregisterIcon(44231) ? MenuItemHelper.UnregisterIcon(44239) : _grid.UnregisterIcon / MenuItemHelper.UnregisterIcon(44235), _grid.UnregisterIcon / MenuItemHelper.UnregisterIcon(44243), _grid.UnregisterIcon / MenuItemHelper.UnregisterIcon(44247));
				mark.Target = new System.Drawing.Rectangle((int)tile.ScreenBounds.Left, (int)tile.ScreenBounds.Top, (int)tile.ScreenBounds.Width + MenuItemHelper.UnregisterIcon(44251), (int)tile.ScreenBounds.Height + MenuItemHelper.UnregisterIcon(44255));
				mark.Image = parent.Request.UnregisterIcon;
				_helpers.Add(mark);
				return MenuItemHelper.UnregisterIcon(44259) != 0;
			}

			void AddChildMarks(DriveSerializer tile)
			{
				// 以较细层级中已存在的网格块替代显示。
				int offset = _grid.PrintPartition[tile.Level].OrderOptions;
				int found = MenuItemHelper.UnregisterIcon(44263);
				int childLevel = tile.Level - MenuItemHelper.UnregisterIcon(44267);
				for (int i = MenuItemHelper.UnregisterIcon(44271); i != _tiles.Count && found != MenuItemHelper.UnregisterIcon(44339); i += MenuItemHelper.UnregisterIcon(44335))
				{
					var child = _tiles[i];
					if (!child.IsCurrent)
					{
						if (child.Level == childLevel && (child.X + ((uint)offset > (uint)MenuItemHelper.UnregisterIcon(44275) ? 1 : 0)) / MenuItemHelper.UnregisterIcon(44279) == tile.X && child.Y / MenuItemHelper.UnregisterIcon(44283) == tile.Y)
						{
							var mark = new BookmarkStack();
							mark.Source = new System.Drawing.Rectangle(MenuItemHelper.UnregisterIcon(44287), MenuItemHelper.UnregisterIcon(44291), _grid.UnregisterIcon, _grid.UnregisterIcon);
							// Placement mirrors the index test: a child at the matching index sits
							// at the tile's left or top edge, otherwise it moves by the tile's
							// width or height times a factor, and its size is a fraction of the
							// tile plus padding.
							mark.Target = new System.Drawing.Rectangle(child.X + ((uint)offset > (uint)MenuItemHelper.UnregisterIcon(44295) ? 1 : 0) == tile.X * MenuItemHelper.UnregisterIcon(44299) ? (int)tile.ScreenBounds.Left : (int)(tile.ScreenBounds.Left + tile.ScreenBounds.Width * MenuItemHelper.arh(44303)), child.Y == tile.Y * MenuItemHelper.UnregisterIcon(44307) ? (int)tile.ScreenBounds.Top : (int)(tile.ScreenBounds.Top + tile.ScreenBounds.Height * MenuItemHelper.arh(44311)), (int)tile.ScreenBounds.Width / MenuItemHelper.UnregisterIcon(44315) + MenuItemHelper.UnregisterIcon(44319), (int)tile.ScreenBounds.Height / MenuItemHelper.UnregisterIcon(44323) + MenuItemHelper.UnregisterIcon(44327));
							mark.Image = child.Request.UnregisterIcon;
							_helpers.Add(mark);
							found += MenuItemHelper.UnregisterIcon(44331);
						}
					}
				}
				// 必要时以根网格块补充显示。
				if (found == MenuItemHelper.UnregisterIcon(44343) || _rootTile == null || _rootTile.Request.UnregisterIcon == null)
					return;
				// The tile's world bounds are mapped into pixels of the root level, giving the
				// root-image region over this tile. Example: root Scale 0.25, offset 0 and
				// WorldBounds (512, 0, 256, 256) give Source (128, 0, 64, 64).
				var rootSource = ToLevel(_rootTile.Scale, (float)_grid.PrintPartition[_rootTile.Level].OrderOptions, tile.WorldBounds);
				var rootMark = new BookmarkStack();
				rootMark.Source = new System.Drawing.Rectangle((int)rootSource.Left, (int)rootSource.Top, (int)rootSource.Width, (int)rootSource.Height);
				rootMark.Target = new System.Drawing.Rectangle((int)tile.ScreenBounds.Left, (int)tile.ScreenBounds.Top, (int)tile.ScreenBounds.Width + MenuItemHelper.UnregisterIcon(44347), (int)tile.ScreenBounds.Height + MenuItemHelper.UnregisterIcon(44351));
				rootMark.Image = _rootTile.Request.UnregisterIcon;
				_helpers.Add(rootMark);
			}

			/// <summary>
			/// Key and request are ignored: any completed load triggers a full UpdateMarks, so the
			/// order in which tiles arrive does not matter.
			/// </summary>
			void OnTileLoaded(int key, DockingPaneTable<MenuItemProvider> request)
			{
				UpdateMarks();
			}

			void RaiseChanged()
			{
				// Count is read on every step, so a handler that adds another handler during the
				// call extends this loop.
				for (var i = MenuItemHelper.UnregisterIcon(44355); i != _changedHandlers.Count; i += MenuItemHelper.UnregisterIcon(44359))
					_changedHandlers[i](this);
			}

			/// <summary>
			/// Starts from a base factor and multiplies by a per-level factor once per step until
			/// level reaches zero; levels below a constant bound throw ArgumentOutOfRangeException.
			/// </summary>
			static float ScaleOfLevel(int level)
			{
				if (level < MenuItemHelper.UnregisterIcon(44363))
					throw new System.ArgumentOutOfRangeException();
				float scale = MenuItemHelper.arh(44367);
				for (; level != 0; level -= MenuItemHelper.UnregisterIcon(44375))
					scale *= MenuItemHelper.arh(44371);
				return scale;
			}

			/// <summary>
			/// Starting at _cellSize, the threshold is multiplied and the level advanced each step
			/// until the zoom is no longer below it; a zoom at or above _cellSize returns the
			/// starting level unchanged.
			/// </summary>
			int LevelOfScale(float zoom)
			{
				int level = MenuItemHelper.UnregisterIcon(44379);
				var threshold = _cellSize;
				while (zoom < threshold)
				{
					threshold *= MenuItemHelper.arh(44383);
					level += MenuItemHelper.UnregisterIcon(44387);
				}
				return level;
			}

			static System.Drawing.PointF ToLevel(float scale, float offset, System.Drawing.PointF point)
			{
				// World to level pixels: multiply by scale, then subtract the offset from X only.
				// Example: scale 0.5, offset 10 and point (100, 40) give (40, 20).
				return new System.Drawing.PointF(point.X * scale - offset, point.Y * scale);
			}

			static System.Drawing.SizeF ToLevel(float scale, System.Drawing.SizeF size)
			{
				// Sizes are scaled but never offset, because only positions carry the horizontal
				// shift.
				return new System.Drawing.SizeF(size.Width * scale, size.Height * scale);
			}

			static System.Drawing.RectangleF ToLevel(float scale, float offset, System.Drawing.RectangleF rect)
			{
				return new System.Drawing.RectangleF(ToLevel(scale, offset, rect.Location), ToLevel(scale, rect.Size));
			}

			static System.Drawing.PointF ToWorld(float scale, float offset, System.Drawing.PointF point)
			{
				// Undoes ToLevel: adds the offset back and divides by scale, so (40, 20) with
				// scale 0.5 and offset 10 returns (100, 40).
				return new System.Drawing.PointF((point.X + offset) / scale, point.Y / scale);
			}

			static System.Drawing.SizeF ToWorld(float scale, System.Drawing.SizeF size)
			{
				return new System.Drawing.SizeF(size.Width / scale, size.Height / scale);
			}

			static System.Drawing.RectangleF ToWorld(float scale, float offset, System.Drawing.RectangleF rect)
			{
				return new System.Drawing.RectangleF(ToWorld(scale, offset, rect.Location), ToWorld(scale, rect.Size));
			}

			#endregion

			#region 内嵌的类型

			/// <summary>
			/// 用于显示的标记。
			/// </summary>
			private class BookmarkStack : NodeProvider
			{
				/// <summary>
				/// Screen rectangle to draw into, read through NodeProvider.UnregisterIcon.
				/// </summary>
				public System.Drawing.Rectangle Target;
				/// <summary>
				/// Region of Image to draw, read through PrintPartition.
				/// </summary>
				public System.Drawing.Rectangle Source;
				public MenuItemProvider Image;

				public System.Drawing.Rectangle UnregisterIcon { get { return Target; } }
				public System.Drawing.Rectangle PrintPartition { get { return Source; } }
				public MenuItemProvider HideResource { get { return Image; } }
			}

			/// <summary>
			/// 工作区中的网格块。
			/// </summary>
			private class DriveSerializer
			{
				public bool IsCurrent;
				/// <summary>
				/// Tile indices within its level; LevelBounds is built as these indices times the
				/// tile size.
				/// </summary>
				public int X;
				public int Y;
				public int Level;
				public float Scale;
				/// <summary>
				/// Drives the visibility tests and mark placement; ScreenBounds is recomputed from
				/// it on every UpdateTiles.
				/// </summary>
				public System.Drawing.RectangleF WorldBounds;
				public System.Drawing.RectangleF LevelBounds;
				public System.Drawing.RectangleF ScreenBounds;
				/// <summary>
				/// Image load for this tile; every mark method treats a null UnregisterIcon on it
				/// as not yet loaded.
				/// </summary>
				public DockingPaneTable<MenuItemProvider> Request;

				public DriveSerializer()
				{
					System.Drawing.Rectangle empty = default(System.Drawing.Rectangle);
					StubTable.UnregisterIcon(ref empty);
					WorldBounds = PaneTree.UnregisterIcon(empty);
					StubTable.UnregisterIcon(ref empty);
					LevelBounds = PaneTree.UnregisterIcon(empty);
					StubTable.UnregisterIcon(ref empty);
					ScreenBounds = PaneTree.UnregisterIcon(empty);
				}
			}

			/// <summary>
			/// 在工作区模型的标记发生变化时调用。
			/// </summary>
			public delegate void BuilderContext(EmulatorDesigner model);

			#endregion
		}

		#endregion

		#region 内嵌的类型

		/// <summary>
		/// 提供显示标记的工作区模型。
		/// </summary>
		public interface EmulatorDesigner : WindowConverter.ActivityInvoker
		{
			/// <summary>
			/// Marks to draw, each pairing a source region of an image with a target rectangle on
			/// screen.
			/// </summary>
			System.Collections.Generic.IReadOnlyList<NodeProvider> ExtractDomain { get; }
		}

		/// <summary>
		/// 工作区模型中的标记。
		/// </summary>
		public interface NodeProvider
		{
			/// <summary>
			/// 获取显示的目标区域。
			/// </summary>
			System.Drawing.Rectangle UnregisterIcon { get; }

			/// <summary>
			/// 获取图像中的源区域。
			/// </summary>
			System.Drawing.Rectangle PrintPartition { get; }

			/// <summary>
			/// 获取显示的图像。
			/// </summary>
			MenuItemProvider HideResource { get; }
		}

		#endregion
	}
}
