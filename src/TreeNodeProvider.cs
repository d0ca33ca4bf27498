/*
 * Manages a set of shape entries, a fixed pool of pre-built sheets (one per container slot), a
 * process object, an ordering history and change listeners, and exposes them to a controller and
 * an Android view. PathManager creates every sheet in its constructor. Binding, unbinding,
 * swapping and reordering move shapes onto or off sheets and push shared settings such as stroke
 * kind, line width and save stub to each bound sheet. CloneWindow records the current draw order
 * in history, and BatchBuildProject swaps container slots back to a recorded order. WindowTable
 * creates one DriveFactory per sheet plus a DatabaseContext for the process, and turns sheet
 * events into shape-level callbacks. View and InnerView host one sheet view per slot and position
 * them from the container's slot rectangles.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;

namespace jaldezo
{
	/// <summary>
	/// TreeNode小提供器。
	/// </summary>
	public class TreeNodeProvider
	{
		/// <summary>
		/// 節點管理小提供器。
		/// </summary>
		public sealed class PathManager : WindowConverter.DialogSite, DatabaseDictionary
		{
			/// <summary>
			/// メニュー節點小提供器。
			/// </summary>
			private List<MenuSite.ReferenceAttribute> sheets = new List<MenuSite.ReferenceAttribute>();
			/// <summary>
			/// 當中的全部界板。
			/// </summary>
			private DriveContext.FormManager container;
			/// <summary>
			/// 筆畫種類。
			/// </summary>
			private int strokeKind;
			/// <summary>
			/// 是否被限制。
			/// </summary>
			private bool restricted;
			/// <summary>
			/// 全部圖像節點。
			/// </summary>
			private List<ImageContext> shapes = new List<ImageContext>();
			/// <summary>
			/// 目録。
			/// </summary>
			private List<ReferenceCollection> history = new List<ReferenceCollection>();
			/// <summary>
			/// 保存代理。
			/// </summary>
			private ConnectionFactory connectionFactory = new Dialog();
			/// <summary>
			/// プロセス小提供器。
			/// </summary>
			private MemoryTree.ActionSite process;
			/// <summary>
			/// Written by the process-settings ClosePlugin overload and by CloneProject, each from
			/// a MenuItemHelper value. It is read through BatchBuildDatabase, which
			/// View.OnContentsChanged uses to choose the group tip view's visibility.
			/// </summary>
			private bool processActive;
			/// <summary>
			/// Starting width from MenuItemHelper. ExtractPlugin copies each change to bound
			/// sheets, and asb and EnableRegistry copy it onto a sheet when the sheet is bound.
			/// </summary>
			private int lineWidth = MenuItemHelper.UnregisterIcon(43843);
			/// <summary>
			/// Starting threshold from MenuItemHelper. DisposeMenu copies each change to bound
			/// sheets, and a newly bound sheet receives it in asb and EnableRegistry.
			/// </summary>
			private int threshold = MenuItemHelper.UnregisterIcon(43847);
			/// <summary>
			/// partition, componentFactory and panelCode are replaced together by
			/// ClosePlugin(Partition, ComponentFactory, string). They are passed to a sheet
			/// whenever it becomes bound, so sheets bound later receive the latest values.
			/// </summary>
			private Partition partition = new OutlineInfo();
			/// <summary>
			/// パネルコード。
			/// </summary>
			private string panelCode = "";
			/// <summary>
			/// Replaced only together with partition and panelCode; see ClosePlugin(Partition,
			/// ComponentFactory, string).
			/// </summary>
			private ComponentFactory componentFactory = new IconAttribute();
			/// <summary>
			/// Effective edit state. Only the ReplaceServer setter writes it, and it calls
			/// CheckToolbox when the value changes. The ReplaceServer getter reads it together with
			/// editable.
			/// </summary>
			private bool editing;
			/// <summary>
			/// 如果可编辑。
			/// </summary>
			private bool editable = MenuItemHelper.UnregisterIcon(43851) != 0;
			/// <summary>
			/// 如果运行状态改变触发的代理。
			/// </summary>
			private List<MethodLoader> listeners = new List<MethodLoader>();
			/// <summary>
			/// 歷史的最大數目。
			/// </summary>
			private static readonly int HistoryLimit = MenuItemHelper.UnregisterIcon(43875);
			/// <summary>
			/// 實例化。
			/// </summary>
			public PathManager(int id, ContextInvoker context, object source, ConfigConverter config, ComponentStack.DeploymentSite deployment, MemoryTree.ToolbarContext toolbar, float scale, int size)
				: base(id, context)
			{
				// The container is created first because the loop below sizes the sheet pool from
				// container.GenerateResource.Count. Its first argument is a MenuItemHelper value.
				container = new DriveContext.FormManager(MenuItemHelper.UnregisterIcon(43855), context);
				// Overwrites the field initializer. ServerManager.UnregisterIcon(source, key) is
				// compared with the same key expression. The resulting 1 or 0 is then compared
				// with a MenuItemHelper value to produce the flag.
				editable = (ServerManager.UnregisterIcon(source, RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance)).Equals(RegistryAttribute.UnregisterIcon(ServerInvoker.UnregisterIcon(10098), ToolboxTree.nodeInstance)) ? 1 : 0) == MenuItemHelper.UnregisterIcon(43859);
				int index = MenuItemHelper.UnregisterIcon(43863);
				// Builds one sheet per container slot, passing the loop index as the first
				// constructor argument. The loop ends only on exact equality with the slot count,
				// so the MenuItemHelper start and step values must land on that count.
				while (index != container.GenerateResource.Count)
				{
					MenuSite.ReferenceAttribute sheet = new MenuSite.ReferenceAttribute(index, context, source, deployment, scale, size);
					// New sheets take the current stroke kind and restricted flag. At this point
					// both still hold their field defaults, because neither setter can have run on
					// this instance yet.
					sheet.RebuildPartition = strokeKind;
					sheet.UncheckForm = restricted;
					sheets.Add(sheet);
					index += MenuItemHelper.UnregisterIcon(43867);
				}
				// From now on, container changes run OnContainerChanged, which recomputes which
				// single sheet has CloseContext set.
				container.ClosePlugin(new DriveContext.FormManager.ClientInfo(OnContainerChanged));
				// The process is built after the sheets from the same context, source and config,
				// plus the toolbar. Its first argument is a MenuItemHelper value.
				process = new MemoryTree.ActionSite(MenuItemHelper.UnregisterIcon(43871), context, source, config, toolbar);
				// Process changes reach the listeners through OnProcessChanged, which only calls
				// CheckToolbox.
				process.ClosePlugin(new MemoryTree.ActionSite.ConfigInvoker(OnProcessChanged));
			}
			/// <summary>
			/// 添加在運行状態改變時的代理。
			/// </summary>
			/// <param name="p">代理。</param>
			public void ClosePlugin(MethodLoader p)
			{
				// Throws when b_ is set. A null delegate is rejected so that CheckToolbox can
				// invoke every entry without checking.
				if (b_)
				{
					throw new InvalidOperationException();
				}
				if (p == null)
				{
					throw new ArgumentNullException();
				}
				// Duplicates are not filtered, so adding the same delegate twice makes
				// CheckToolbox call it twice.
				listeners.Add(p);
			}
			/// <summary>
			/// メニュー節點小提供器。
			/// </summary>
			public DriveContext.PcitureProvider QuoteLine
			{
				// Returns the same container object as ContainerImpl, typed as PcitureProvider for
				// the DatabaseDictionary interface. View.AttachModel hands it to InnerView.
				get
				{
					return container;
				}
			}
			/// <summary>
			/// 全部菜单节点的READONLY形。
			/// </summary>
			public IReadOnlyList<MenuSite.ActivityDesigner> PrintDomain
			{
				get
				{
					// Returns the internal sheet list itself through IReadOnlyList covariance, so
					// callers see the live pool. View.AttachModel indexes it by sheet-view
					// position.
					return sheets;
				}
			}
			/// <summary>
			/// プロセス小提供器。
			/// </summary>
			public MemoryTree.BookmarkStream ChangeProcess
			{
				get
				{
					// Returns the same object as ProcessImpl, typed as BookmarkStream. View binds
					// its group tip view to it and reads its ShowProject rectangle.
					return process;
				}
			}
			/// <summary>
			/// View.OnContentsChanged reads this to show or hide the group tip view.
			/// </summary>
			public bool BatchBuildDatabase
			{
				get
				{
					return processActive;
				}
			}
			/// <summary>
			/// メニュー節點小提供器。
			/// </summary>
			public DriveContext.FormManager ContainerImpl
			{
				// Concrete-typed accessor. WindowTable uses it to set LayoutSize and to look up
				// slots by ResolveClient.
				get
				{
					return container;
				}
			}
			/// <summary>
			/// 全部菜单节点。
			/// </summary>
			public IReadOnlyList<MenuSite.ReferenceAttribute> SheetsImpl
			{
				get
				{
					// Concrete-typed sheet list. WindowTable.ListDeployment pairs entry i with the
					// view's sheet view i.
					return sheets;
				}
			}
			/// <summary>
			/// プロセス小提供器。
			/// </summary>
			public MemoryTree.ActionSite ProcessImpl
			{
				get
				{
					// Concrete-typed process. WindowTable uses it for ContainerBounds,
					// CloseCommand and to build the process controller.
					return process;
				}
			}
			/// <summary>
			/// 添加新的形状节点。
			/// </summary>
			public TreeNodeProvider.SymbolHelper ClosePlugin()
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// A new shape starts unbound, with a null sheet, and carries the model's current
				// save stub. It gets a sheet only through asb or EnableRegistry. The returned
				// object's identity is what IndexOfShape looks up later.
				ImageContext shape = new ImageContext();
				shape.connectionFactory = connectionFactory;
				shapes.Add(shape);
				return shape;
			}
			/// <summary>
			/// 筆畫刪除操作。
			/// </summary>
			/// <param name="p">形状节点。</param>
			public void ClosePlugin(TreeNodeProvider.SymbolHelper p)
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// CloneProject runs before the lookup. If IndexOfShape then throws for an unknown
				// shape, sheets have already been reset and listeners already notified.
				CloneProject();
				int position = IndexOfShape(p);
				ImageContext removed = shapes[position];
				// 从整体中删除当前形状小节点。
				shapes.RemoveAt(position);
				// 把历史里包含该形状小节点的目录删除。
				int index = MenuItemHelper.UnregisterIcon(43491);
				// Drops every history record that contains the removed shape, so a record never
				// refers to a shape that has left the list. RemoveAt shifts later records down,
				// which is why the index is adjusted in that branch before the shared step.
				while (index != history.Count)
				{
					if (history[index].shapes.IndexOf(removed) != MenuItemHelper.UnregisterIcon(43495))
					{
						history.RemoveAt(index);
						index -= MenuItemHelper.UnregisterIcon(43499);
					}
					index += MenuItemHelper.UnregisterIcon(43503);
				}
				// A bound shape hands its slot back through the container, using the sheet's
				// ResolveClient, before the link is cleared. An unbound shape needs no container
				// call.
				if (removed.sheet != null)
				{
					container.ClosePlugin(removed.sheet.ResolveClient, MenuItemHelper.UnregisterIcon(43507) != 0, MenuItemHelper.UnregisterIcon(43511) != 0);
					removed.sheet = null;
				}
			}
			/// <summary>
			/// 清空相关的内容。
			/// </summary>
			public void ary()
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// Repeatedly removes the entry at a MenuItemHelper-given index through the
				// single-shape removal, so each removal also prunes history and releases the slot.
				// The loop ends only when the list is empty, so that index must stay valid as the
				// list shrinks.
				while (shapes.Count != 0)
				{
					ClosePlugin(shapes[MenuItemHelper.UnregisterIcon(43515)]);
				}
			}
			/// <summary>
			/// 筆畫種類。
			/// </summary>
			public int RebuildPartition
			{
				get
				{
					return strokeKind;
				}
				set
				{
					if (b_)
					{
						throw new InvalidOperationException();
					}
					// An unchanged value returns early without touching sheets. The stored value
					// also reaches sheets bound later, through asb and EnableRegistry.
					if (value == strokeKind)
					{
						return;
					}
					strokeKind = value;
					int index = MenuItemHelper.UnregisterIcon(43519);
					while (index != shapes.Count)
					{
						ImageContext shape = shapes[index];
						if (shape.sheet != null)
						{
							// Targets the pool entry at the bound sheet's ResolveClient rather
							// than writing through shape.sheet directly. Unbound shapes are
							// skipped.
							sheets[shape.sheet.ResolveClient].RebuildPartition = strokeKind;
						}
						index += MenuItemHelper.UnregisterIcon(43523);
					}
				}
			}
			/// <summary>
			/// 制限否/ 是。
			/// </summary>
			public bool UncheckForm
			{
				get
				{
					return restricted;
				}
				set
				{
					if (b_)
					{
						throw new InvalidOperationException();
					}
					// Same pattern as RebuildPartition: an equal value returns early, otherwise
					// each bound sheet is updated and the value is kept for later bindings.
					if (value == restricted)
					{
						return;
					}
					restricted = value;
					int index = MenuItemHelper.UnregisterIcon(43527);
					while (index != shapes.Count)
					{
						ImageContext shape = shapes[index];
						if (shape.sheet != null)
						{
							sheets[shape.sheet.ResolveClient].UncheckForm = restricted;
						}
						index += MenuItemHelper.UnregisterIcon(43531);
					}
				}
			}
			/// <summary>
			/// Calls ClosePlugin on each sheet currently bound to a shape, with a flag derived from
			/// a MenuItemHelper value. Sheets not bound to any shape are left alone.
			/// </summary>
			public void EditDirectory()
			{
				foreach (ImageContext p in shapes)
				{
					if (p.sheet != null)
					{
						sheets[p.sheet.ResolveClient].ClosePlugin(MenuItemHelper.UnregisterIcon(43535) != 0);
					}
				}
			}
			/// <summary>
			/// なぞる時の線の幅。
			/// </summary>
			public int ExtractPlugin
			{
				get
				{
					return lineWidth;
				}
				set
				{
					if (b_)
					{
						throw new InvalidOperationException();
					}
					// Equal widths return early. The stored width is also applied by asb, by
					// EnableRegistry and through the process-settings ClosePlugin overload.
					if (value == lineWidth)
					{
						return;
					}
					lineWidth = value;
					foreach (ImageContext p in shapes)
					{
						if (p.sheet != null)
						{
							sheets[p.sheet.ResolveClient].ExtractPlugin = lineWidth;
						}
					}
				}
			}
			/// <summary>
			/// 阀值。
			/// </summary>
			public int DisposeMenu
			{
				get
				{
					return threshold;
				}
				set
				{
					if (b_)
					{
						throw new InvalidOperationException();
					}
					// Equal values return early. The process-settings ClosePlugin overload assigns
					// its limit argument here.
					if (value == threshold)
					{
						return;
					}
					threshold = value;
					foreach (ImageContext p in shapes)
					{
						if (p.sheet != null)
						{
							sheets[p.sheet.ResolveClient].DisposeMenu = threshold;
						}
					}
				}
			}
			/// <summary>
			/// 保存代理。
			/// </summary>
			public ConnectionFactory SaveStub
			{
				get
				{
					return connectionFactory;
				}
				set
				{
					if (b_)
					{
						throw new InvalidOperationException();
					}
					// There is no equality shortcut. Each assignment writes the stub to every
					// shape, bound or not, to each bound sheet and to the process. Because unbound
					// shapes are updated too, they carry the stub when bound later.
					connectionFactory = value;
					int index = MenuItemHelper.UnregisterIcon(43539);
					while (index != shapes.Count)
					{
						ImageContext shape = shapes[index];
						shape.connectionFactory = connectionFactory;
						if (shape.sheet != null)
						{
							sheets[shape.sheet.ResolveClient].SaveStub = connectionFactory;
						}
						index += MenuItemHelper.UnregisterIcon(43543);
					}
					process.SaveStub = connectionFactory;
				}
			}
			/// <summary>
			/// 设置绘制次序。
			/// </summary>
			/// <param name="p">形状节点。</param>
			/// <param name="order">绘制次序。</param>
			public void ClosePlugin(TreeNodeProvider.SymbolHelper p, int order)
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// The order is kept on the shape as well as the sheet, so it survives unbinding
				// and is reapplied on binding. ClientSite sorts by this value in FormatStub.
				int position = IndexOfShape(p);
				ImageContext shape = shapes[position];
				shape.order = order;
				if (shape.sheet != null)
				{
					shape.sheet.ReduceSelection = order;
				}
				// Here CloneProject runs after the change, whereas removal runs it first. In both
				// cases listeners are notified.
				CloneProject();
			}
			/// <param name="p">形状节点。</param>
			/// <param name="factory">菜单项工厂。不能为null。</param>
			public void ClosePlugin(TreeNodeProvider.SymbolHelper p, ImageDictionary.MenuItemFactory factory)
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// Null is checked before the lookup. A null factory with an unknown shape
				// therefore throws ArgumentNullException, not ArgumentException.
				if (factory == null)
				{
					throw new ArgumentNullException();
				}
				int position = IndexOfShape(p);
				ImageContext shape = shapes[position];
				// Stored as the shape's primary factory and mirrored to the bound sheet's
				// RemoveReference. asb and EnableRegistry copy it again on binding.
				shape.primaryFactory = factory;
				if (shape.sheet != null)
				{
					shape.sheet.RemoveReference = factory;
				}
				CloneProject();
			}
			/// <param name="p">形状节点。</param>
			/// <param name="factory">菜单项工厂。不能为null。</param>
			public void EditDirectory(TreeNodeProvider.SymbolHelper p, ImageDictionary.MenuItemFactory factory)
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				if (factory == null)
				{
					throw new ArgumentNullException();
				}
				int position = IndexOfShape(p);
				ImageContext shape = shapes[position];
				// Stored as the secondary factory and mirrored to the bound sheet's SplitPane. It
				// is reapplied on binding, like the primary factory.
				shape.secondaryFactory = factory;
				if (shape.sheet != null)
				{
					shape.sheet.SplitPane = factory;
				}
				CloneProject();
			}
			/// <param name="p">形状节点。</param>
			/// <param name="size">尺寸。</param>
			public void ClosePlugin(TreeNodeProvider.SymbolHelper p, System.Drawing.SizeF size)
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				int position = IndexOfShape(p);
				ImageContext shape = shapes[position];
				// The shape keeps the size so it survives unbinding. CloneWindow later reads
				// SortEmulator back from a bound sheet into this field.
				shape.size = size;
				if (shape.sheet != null)
				{
					shape.sheet.SortEmulator = size;
				}
				CloneProject();
			}
			/// <param name="p">形状节点。</param>
			/// <param name="offset">点。</param>
			public void ClosePlugin(TreeNodeProvider.SymbolHelper p, System.Drawing.PointF offset)
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				int position = IndexOfShape(p);
				ImageContext shape = shapes[position];
				// Stored on the shape and mirrored to DisposeTextFile. CloneWindow copies the
				// sheet's current DisposeTextFile back here.
				shape.offset = offset;
				if (shape.sheet != null)
				{
					shape.sheet.DisposeTextFile = offset;
				}
				CloneProject();
			}
			/// <summary>
			/// 添加。
			/// </summary>
			/// <param name="p">形状节点。</param>
			/// <returns>用于判断是否已经添加，或不能添加的逻辑值。</returns>
			public bool asb(TreeNodeProvider.SymbolHelper p)
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// The lookup throws for unknown or null shapes. Each early return below yields a
				// MenuItemHelper-derived flag without calling CloneProject: one when the shape
				// already has a sheet, another when ReduceTreeNode equals the slot count.
				int position = IndexOfShape(p);
				ImageContext shape = shapes[position];
				if (shape.sheet != null)
				{
					return MenuItemHelper.UnregisterIcon(43547) != 0;
				}
				if (container.GenerateResource.Count == container.ReduceTreeNode)
				{
					return MenuItemHelper.UnregisterIcon(43551) != 0;
				}
				CloneProject();
				// SearchAddin maps ReduceTreeNode to a slot index. The sheet at that same index in
				// the pool becomes the shape's sheet.
				int slot = container.SearchAddin(container.ReduceTreeNode);
				MenuSite.ReferenceAttribute sheet = sheets[slot];
				shape.sheet = sheet;
				// Pushes every per-shape value and every model-wide setting onto the sheet, since
				// the sheet may still hold another shape's values. The same block appears in
				// EnableRegistry and both must be kept in step.
				shape.sheet.ReduceSelection = shape.order;
				shape.sheet.RebuildPartition = strokeKind;
				shape.sheet.UncheckForm = restricted;
				shape.sheet.ExtractPlugin = lineWidth;
				shape.sheet.DisposeMenu = threshold;
				shape.sheet.RemoveReference = shape.primaryFactory;
				shape.sheet.SplitPane = shape.secondaryFactory;
				shape.sheet.SaveStub = shape.connectionFactory;
				shape.sheet.SortEmulator = shape.size;
				shape.sheet.DisposeTextFile = shape.offset;
				// The sheet receives the latest partition, component factory and panel code stored
				// by ClosePlugin(Partition, ComponentFactory, string).
				shape.sheet.ClosePlugin(partition, componentFactory, panelCode);
				// Edit state comes from the ReplaceServer getter, so a newly bound sheet matches
				// the current editing mode.
				shape.sheet.EditDirectory(ReplaceServer);
				// The container is told about the slot only after the sheet is fully configured.
				container.ClosePlugin(slot, MenuItemHelper.UnregisterIcon(43555) != 0, MenuItemHelper.UnregisterIcon(43559) != 0);
				return MenuItemHelper.UnregisterIcon(43563) != 0;
			}
			/// <summary>
			/// 交换两个筆畫的位置。
			/// </summary>
			/// <param name="pnd0">第一個筆畫。</param>
			/// <param name="pnd1">第二個筆畫。</param>
			public void EnableRegistry(TreeNodeProvider.SymbolHelper pnd0, TreeNodeProvider.SymbolHelper pnd1)
			{
				// Passing the same shape twice does nothing. When the first shape is unbound the
				// method also returns, before CloneProject.
				if (pnd0 == pnd1)
				{
					return;
				}
				ImageContext p0 = shapes[IndexOfShape(pnd0)];
				ImageContext p1 = shapes[IndexOfShape(pnd1)];
				if (p0.sheet == null)
				{
					return;
				}
				CloneProject();
				// If only the first shape is bound, its sheet moves to the second shape and is
				// reconfigured with the second shape's values. The container is not called, so the
				// slot keeps its position.
				if (p1.sheet == null)
				{
					p1.sheet = p0.sheet;
					p0.sheet = null;
					p1.sheet.ReduceSelection = p1.order;
					p1.sheet.RebuildPartition = strokeKind;
					p1.sheet.UncheckForm = restricted;
					p1.sheet.ExtractPlugin = lineWidth;
					p1.sheet.DisposeMenu = threshold;
					p1.sheet.RemoveReference = p1.primaryFactory;
					p1.sheet.SplitPane = p1.secondaryFactory;
					p1.sheet.SaveStub = p1.connectionFactory;
					p1.sheet.SortEmulator = p1.size;
					p1.sheet.DisposeTextFile = p1.offset;
					p1.sheet.ClosePlugin(partition, componentFactory, panelCode);
					p1.sheet.EditDirectory(ReplaceServer);
					return;
				}
				// When both shapes are bound, only the container swaps their two slots; each shape
				// keeps its own sheet object.
				container.ClosePlugin(p0.sheet.ResolveClient, p1.sheet.ResolveClient, MenuItemHelper.UnregisterIcon(43567) != 0);
			}
			/// <summary>
			/// 刪除。
			/// </summary>
			/// <param name="p">形状节点。</param>
			public void EditDirectory(TreeNodeProvider.SymbolHelper p)
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				int position = IndexOfShape(p);
				ImageContext shape = shapes[position];
				// An unbound shape returns before CloneProject, so no listener is notified.
				if (shape.sheet == null)
				{
					return;
				}
				CloneProject();
				// The slot index is read before the link is cleared, then released through the
				// container.
				int slot = shape.sheet.ResolveClient;
				shape.sheet = null;
				container.ClosePlugin(slot, MenuItemHelper.UnregisterIcon(43571) != 0, MenuItemHelper.UnregisterIcon(43575) != 0);
			}
			/// <summary>
			/// 取出最後添加的筆畫。
			/// </summary>
			/// <returns>形状节点。</returns>
			public TreeNodeProvider.SymbolHelper asd()
			{
				// Returns null when ReduceTreeNode is zero. Otherwise ReduceTreeNode, reduced by a
				// MenuItemHelper value, is mapped to a slot through SearchAddin, and the shape
				// bound to that sheet is returned. That result may also be null.
				if (container.ReduceTreeNode == 0)
				{
					return null;
				}
				MenuSite.ActivityDesigner sheet = sheets[container.SearchAddin(container.ReduceTreeNode - MenuItemHelper.UnregisterIcon(43579))];
				return ClosePlugin(sheet);
			}
			/// <summary>
			/// 刪除全部筆畫的位置。
			/// </summary>
			public void ReduceAspect()
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				CloneProject();
				// Unbinds each shape through EditDirectory(shape). The shapes list itself does not
				// shrink, so the index walk is stable, and each bound shape triggers another
				// CloneProject.
				int index = MenuItemHelper.UnregisterIcon(43583);
				while (index != shapes.Count)
				{
					EditDirectory(shapes[index]);
					index += MenuItemHelper.UnregisterIcon(43587);
				}
			}
			/// <summary>
			/// 把当前的筆畫序列放入歷史。
			/// </summary>
			public void CloneWindow()
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// Copies each bound sheet's current size and offset back into its shape first, so
				// the shape keeps those values after it is unbound.
				int index = MenuItemHelper.UnregisterIcon(43591);
				while (index != shapes.Count)
				{
					ImageContext p = shapes[index];
					if (p.sheet != null)
					{
						p.size = p.sheet.SortEmulator;
						p.offset = p.sheet.DisposeTextFile;
					}
					index += MenuItemHelper.UnregisterIcon(43595);
				}
				// FindHistory matches on the same set of shapes, ignoring order. A matching record
				// is reused and moved to the end. Otherwise a new record is made, and when history
				// is already at HistoryLimit the record at a MenuItemHelper-given index is removed
				// first.
				int n = FindCurrentHistory();
				ReferenceCollection r;
				if (n == MenuItemHelper.UnregisterIcon(43599))
				{
					if (history.Count == HistoryLimit)
					{
						history.RemoveAt(MenuItemHelper.UnregisterIcon(43603));
					}
					r = new ReferenceCollection();
				}
				else
				{
					r = history[n];
					history.RemoveAt(n);
				}
				// The record receives a freshly built GetDrawOrder list, so later reordering does
				// not alter the stored sequence.
				r.shapes = GetDrawOrder();
				history.Add(r);
			}
			/// <summary>
			/// 按照歷史恢復筆畫序列。
			/// </summary>
			public void BatchBuildProject()
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// Returns when no record holds the same set of bound shapes.
				int n = FindCurrentHistory();
				if (n == MenuItemHelper.UnregisterIcon(43607))
				{
					return;
				}
				ReferenceCollection r = history[n];
				var p2s = GetDrawOrder();
				// For each position, looks later in the current order for the recorded shape,
				// swaps the two container slots and mirrors the swap in p2s. For example, current
				// B, A, C against record A, B, C: at B's position the later A is found, B and A
				// swap, p2s becomes A, B, C, and nothing else moves.
				for (int i = MenuItemHelper.UnregisterIcon(43611); i != r.UnregisterIcon.Count; i += MenuItemHelper.UnregisterIcon(43627))
				{
					ImageContext p0 = r.shapes[i];
					ImageContext p1 = p2s[i];
					for (int j = i + MenuItemHelper.UnregisterIcon(43615); j != p2s.Count; j += MenuItemHelper.UnregisterIcon(43623))
					{
						ImageContext p = p2s[j];
						if (p == p0)
						{
							container.ClosePlugin(p1.sheet.ResolveClient, p.sheet.ResolveClient, MenuItemHelper.UnregisterIcon(43619) != 0);
							p2s[i] = p0;
							p2s[j] = p1;
							break;
						}
					}
				}
			}
			/// <summary>
			/// 刪除目錄中的節點。
			/// </summary>
			public void SelectSelection()
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// Empties the history. Shapes and slots are untouched, so BatchBuildProject has
				// nothing to restore until CloneWindow runs again.
				history.Clear();
			}
			/// <summary>
			/// 排序形状节点的描绘顺序。
			/// </summary>
			public void FormatStub()
			{
				// Uses the same swap pass as BatchBuildProject, but the target order is a copy of
				// the current order sorted by ClientSite, that is by each shape's order value.
				// Sorting the copy p2c leaves p2s free to track the swaps.
				var p2s = GetDrawOrder();
				var p2c = new List<ImageContext>(p2s);
				p2c.Sort(new ClientSite());
				for (int i = MenuItemHelper.UnregisterIcon(43631); i != p2c.Count; i += MenuItemHelper.UnregisterIcon(43647))
				{
					ImageContext p0 = p2c[i];
					ImageContext p1 = p2s[i];
					for (int j = i + MenuItemHelper.UnregisterIcon(43635); j != p2c.Count; j += MenuItemHelper.UnregisterIcon(43643))
					{
						ImageContext p = p2s[j];
						if (p == p0)
						{
							container.ClosePlugin(p1.sheet.ResolveClient, p.sheet.ResolveClient, MenuItemHelper.UnregisterIcon(43639) != 0);
							p2s[i] = p0;
							p2s[j] = p1;
							break;
						}
					}
				}
			}
			/// <summary>
			/// 菜单节点对应的形状节点。
			/// </summary>
			public TreeNodeProvider.SymbolHelper ClosePlugin(MenuSite.ActivityDesigner p)
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// Searches by reference on each shape's sheet link and returns the first match, or
				// null. Because unbound shapes have a null sheet, passing null returns the first
				// unbound shape, if there is one.
				int c = MenuItemHelper.UnregisterIcon(43651);
				while (c != shapes.Count)
				{
					if (shapes[c].sheet == p)
					{
						return shapes[c];
					}
					c += MenuItemHelper.UnregisterIcon(43655);
				}
				return null;
			}
			/// <summary>
			/// 筆畫序號。
			/// </summary>
			/// <param name="p">形状节点リスト。</param>
			/// <returns>筆畫序号的清單。</returns>
			public IReadOnlyList<int> ExitDrive(IReadOnlyList<TreeNodeProvider.SymbolHelper> p)
			{
				// Starts with p.Count entries, each set to the same MenuItemHelper value.
				List<int> r = new List<int>();
				int i = MenuItemHelper.UnregisterIcon(43659);
				while (i != p.Count)
				{
					r.Add(MenuItemHelper.UnregisterIcon(43663));
					i += MenuItemHelper.UnregisterIcon(43667);
				}
				i = MenuItemHelper.UnregisterIcon(43671);
				while (i != p.Count)
				{
					int j = MenuItemHelper.UnregisterIcon(43675);
					// Finds the entry in shapes that is the same object as p[i] and is bound. The
					// index of p[i] is written at that slot's OrderOptions position.
					while (j != shapes.Count && (shapes[j] != p[i] || shapes[j].CloseConfig == null))
					{
						j += MenuItemHelper.UnregisterIcon(43679);
					}
					// If an element of p is not a bound shape of this model, the walk stops early
					// and the history-based fallback below produces the result.
					if (j == shapes.Count)
					{
						break;
					}
					DriveContext.DialogProvider k = container.GenerateResource[shapes[j].CloseConfig.ResolveClient];
					r[k.OrderOptions] = i;
					i += MenuItemHelper.UnregisterIcon(43683);
				}
				if (i == p.Count)
				{
					return r;
				}
				// Without a history record holding the same set of shapes, the identity mapping
				// r[i] = i is returned. Otherwise positions are taken from the matching record's
				// sequence.
				int n = FindHistory(p);
				if (n == MenuItemHelper.UnregisterIcon(43687))
				{
					for (i = MenuItemHelper.UnregisterIcon(43691); i != p.Count; i += MenuItemHelper.UnregisterIcon(43695))
					{
						r[i] = i;
					}
					return r;
				}
				ReferenceCollection m = history[n];
				for (i = MenuItemHelper.UnregisterIcon(43699); i != p.Count; i += MenuItemHelper.UnregisterIcon(43711))
				{
					int j = MenuItemHelper.UnregisterIcon(43703);
					while (j != m.UnregisterIcon.Count && p[i] != m.UnregisterIcon[j])
					{
						j += MenuItemHelper.UnregisterIcon(43707);
					}
					r[j] = i;
				}
				return r;
			}
			/// <summary>
			/// 设置过程状态。
			/// </summary>
			/// <returns>线宽是否发生变化。</returns>
			public bool ClosePlugin(
				int width, MelveRix.Symmetry symmetry, bool firstOption, bool secondOption, bool thirdOption, bool fourthOption, int x, int y, int limit, ImageDictionary.MenuItemFactory factory, MelveRix.SolbenorFamilyId familyId, bool processFlag)
			{
				// The width, options, limit, factory and family id go to the process. x and y
				// become NavigateProject, and processFlag becomes UseSideHint.
				process.ClosePlugin(width, symmetry, firstOption, secondOption, thirdOption, fourthOption, limit, factory, familyId);
				process.NavigateProject = new System.Drawing.Point(x, y);
				process.UseSideHint = processFlag;
				processActive = MenuItemHelper.UnregisterIcon(43715) != 0;
				// The current width is compared with the new one before the setter runs, because
				// afterwards they would always be equal.
				bool changed = (ExtractPlugin == width ? 1 : 0) == MenuItemHelper.UnregisterIcon(43719);
				// Goes through the property setters, so new values reach bound sheets and
				// unchanged ones are skipped.
				ExtractPlugin = width;
				DisposeMenu = limit;
				for (int i = MenuItemHelper.UnregisterIcon(43723); i != shapes.Count; i += MenuItemHelper.UnregisterIcon(43731))
				{
					if (shapes[i].sheet != null)
					{
						shapes[i].sheet.PrintProject = MenuItemHelper.UnregisterIcon(43727) != 0;
					}
				}
				// Listeners are notified once, after the process, the sheets and processActive
				// have all been updated.
				CheckToolbox();
				return changed;
			}
			/// <summary>
			/// 更新筆畫状态。
			/// </summary>
			public void CloneProject()
			{
				// Resets processActive and each bound sheet's PrintProject from MenuItemHelper
				// values, then notifies listeners. The shape edits above call it, and so does
				// WindowTable.OnContentsEdited.
				processActive = MenuItemHelper.UnregisterIcon(43735) != 0;
				int c = MenuItemHelper.UnregisterIcon(43739);
				while (c != shapes.Count)
				{
					if (shapes[c].sheet != null)
					{
						shapes[c].sheet.PrintProject = MenuItemHelper.UnregisterIcon(43743) != 0;
					}
					c += MenuItemHelper.UnregisterIcon(43747);
				}
				CheckToolbox();
			}
			/// <summary>
			/// 更新所有点的视图
			/// </summary>
			public void ShowForm()
			{
				// Calls EnableRegistry on each sheet bound to a shape. Sheets not bound to a shape
				// are skipped.
				foreach (ImageContext p in shapes)
				{
					if (p.sheet != null)
					{
						p.sheet.EnableRegistry();
					}
				}
			}
			/// <summary>
			/// 設定画板尺寸。
			/// </summary>
			/// <param name="width">宽度。</param>
			/// <param name="height">高度。</param>
			public void SortMenu(int width, int height)
			{
				// Only the process receives the new size. WindowTable.OnCanvasResized calls this
				// when the process controller reports a resize.
				process.ClosePlugin(width, height);
			}
			public void ClosePlugin(Partition value, ComponentFactory factory, string code)
			{
				if (b_)
				{
					throw new InvalidOperationException();
				}
				// Stores the three values so that later bindings in asb and EnableRegistry use
				// them, then applies them to the currently bound sheets. The values are not
				// checked for null.
				partition = value;
				componentFactory = factory;
				panelCode = code;
				foreach (ImageContext p in shapes)
				{
					if (p.sheet != null)
					{
						sheets[p.sheet.ResolveClient].ClosePlugin(value, factory, code);
					}
				}
			}
			public bool ReplaceServer
			{
				get
				{
					// While editing, the result depends on editable compared with a MenuItemHelper
					// value. Otherwise a fixed MenuItemHelper-derived value is returned, so the
					// getter does not just echo the setter's input.
					if (editing)
					{
						return (editable ? 1 : 0) == MenuItemHelper.UnregisterIcon(43751);
					}
					else
					{
						return MenuItemHelper.UnregisterIcon(43755) != 0;
					}
				}
				set
				{
					if (b_)
					{
						throw new InvalidOperationException();
					}
					// The requested value is combined with editable into m, and m goes to every
					// bound sheet. The sheets are updated even when m equals the stored state;
					// editing and the listener call change only on a difference.
					bool m = value ? (editable ? 1 : 0) == MenuItemHelper.UnregisterIcon(43759) : MenuItemHelper.UnregisterIcon(43763) != 0;
					foreach (ImageContext p in shapes)
					{
						if (p.sheet != null)
						{
							sheets[p.sheet.ResolveClient].EditDirectory(m);
						}
					}
					if (m != editing)
					{
						editing = m;
						CheckToolbox();
					}
				}
			}
			public bool AttachAspect
			{
				get
				{
					// Exposes the flag computed from source in the constructor. ReplaceServer uses
					// it to decide the effective edit state.
					return editable;
				}
			}
			public void PrintOptions()
			{
				// Feeds the getter's result, compared with a MenuItemHelper value, back through
				// the setter, so the change is still gated by editable.
				ReplaceServer = (ReplaceServer ? 1 : 0) == MenuItemHelper.UnregisterIcon(43767);
			}
			/// <summary>
			/// 释放用于该实例的所有资源
			/// </summary>
			protected override void UnregisterIcon()
			{
				// Disposes every sheet and then the container through WindowConverter.DialogSite,
				// disposes the process, and clears the shape and history lists. container and
				// process are set to null.
				for (int i = MenuItemHelper.UnregisterIcon(43771); i != sheets.Count; i += MenuItemHelper.UnregisterIcon(43775))
				{
					((WindowConverter.DialogSite)sheets[i]).Dispose();
				}
				sheets.Clear();
				((WindowConverter.DialogSite)container).Dispose();
				container = null;
				process.Dispose();
				process = null;
				shapes.Clear();
				history.Clear();
			}
			/// <summary>
			/// Overrides the base hook with no work.
			/// </summary>
			protected override void PrintPartition()
			{
			}
			/// <summary>
			/// Overrides the base hook with no work.
			/// </summary>
			protected override void HideResource()
			{
			}
			/// <summary>
			/// 筆畫序號。
			/// </summary>
			/// <param name="p">实例。不能为null。</param>
			/// <returns>筆畫序號。</returns>
			private int IndexOfShape(TreeNodeProvider.SymbolHelper p)
			{
				// Null throws ArgumentNullException. A SymbolHelper that is not an ImageContext
				// becomes null through the as cast, and a result equal to the MenuItemHelper value
				// throws ArgumentException.
				if (p == null)
				{
					throw new ArgumentNullException();
				}
				int r = shapes.IndexOf(p as ImageContext);
				if (r == MenuItemHelper.UnregisterIcon(43779))
				{
					throw new ArgumentException();
				}
				return r;
			}
			/// <summary>
			/// 獲得現在的筆畫序列。
			/// </summary>
			/// <returns>筆畫序列。</returns>
			private List<ImageContext> GetDrawOrder()
			{
				// Builds a list of ReduceTreeNode entries filled with null, then places each bound
				// shape at its slot's OrderOptions. Unbound shapes are absent, and any position no
				// shape fills stays null.
				var r = new List<ImageContext>();
				for (int i = MenuItemHelper.UnregisterIcon(43783); i != container.ReduceTreeNode; i += MenuItemHelper.UnregisterIcon(43787))
				{
					r.Add(null);
				}
				for (int c = MenuItemHelper.UnregisterIcon(43791); c != shapes.Count; c += MenuItemHelper.UnregisterIcon(43795))
				{
					ImageContext p = shapes[c];
					if (p.sheet != null)
					{
						int k = container.GenerateResource[p.sheet.ResolveClient].OrderOptions;
						r[k] = p;
					}
				}
				return r;
			}
			/// <summary>
			/// 获取歷史的当前位置的序列号。
			/// </summary>
			/// <returns>歷史的当前位置的序列号。</returns>
			private int FindCurrentHistory()
			{
				IReadOnlyList<SymbolHelper> r = GetDrawOrder();
				return FindHistory(r);
			}
			/// <summary>
			/// 获取歷史的序列号。
			/// </summary>
			/// <param name="p">筆畫序列。不能为null。</param>
			/// <returns>歷史的序列号。</returns>
			private int FindHistory(IReadOnlyList<TreeNodeProvider.SymbolHelper> p)
			{
				// A record matches when it has the same count and contains every element of p, so
				// order is ignored: A, B and B, A find the same record. The first match wins. When
				// none matches, a MenuItemHelper value is returned, which callers compare against.
				for (int i = MenuItemHelper.UnregisterIcon(43799); i != history.Count; i += MenuItemHelper.UnregisterIcon(43811))
				{
					List<ImageContext> r = history[i].shapes;
					if (p.Count == r.Count)
					{
						int j = MenuItemHelper.UnregisterIcon(43803);
						while (j != p.Count && r.Contains((ImageContext)p[j]))
						{
							j += MenuItemHelper.UnregisterIcon(43807);
						}
						if (j == p.Count)
						{
							return i;
						}
					}
				}
				return MenuItemHelper.UnregisterIcon(43815);
			}
			/// <summary>
			/// 刷新當前畫板。
			/// </summary>
			/// <param name="p">实例。不能为null。</param>
			private void OnContainerChanged(DriveContext.PcitureProvider p)
			{
				DriveContext.DialogProvider selected = null;
				int d = MenuItemHelper.UnregisterIcon(43819);
				// Clears CloseContext on every sheet, then among slots whose PrintPartition is
				// true picks one by its HideResource rectangle. A slot replaces the current pick
				// when its Right is at least as large and its Top at most as large. For example,
				// Right 120, Top 40 replaces Right 100, Top 50, but Right 120, Top 60 does not.
				while (d != sheets.Count)
				{
					DriveContext.DialogProvider slot = container.GenerateResource[d];
					sheets[d].CloseContext = MenuItemHelper.UnregisterIcon(43823) != 0;
					if (slot.PrintPartition)
					{
						if ((selected == null) || (slot.HideResource.Right >= selected.HideResource.Right && slot.HideResource.Top <= selected.HideResource.Top))
						{
							selected = slot;
						}
					}
					d += MenuItemHelper.UnregisterIcon(43827);
				}
				if (selected != null)
				{
					// Only the chosen slot's sheet gets CloseContext set. When no slot has
					// PrintPartition set, every sheet stays cleared.
					sheets[selected.UnregisterIcon].CloseContext = MenuItemHelper.UnregisterIcon(43831) != 0;
				}
			}
			/// <summary>
			/// 刷新所执行的相应动作。
			/// </summary>
			/// <param name="p">实例。不能为null。</param>
			private void OnProcessChanged(MemoryTree.BookmarkStream p)
			{
				// Process changes only trigger listener notification; no model state is changed.
				CheckToolbox();
			}
			/// <summary>
			/// 通知全部代理。
			/// </summary>
			private void CheckToolbox()
			{
				// Calls listeners in registration order with this model. The loop compares against
				// Count on each pass, so a listener added during notification is also called, and
				// an exception from one listener stops the rest.
				for (int i = MenuItemHelper.UnregisterIcon(43835); i != listeners.Count; i += MenuItemHelper.UnregisterIcon(43839))
				{
					listeners[i](this);
				}
			}

			/// <summary>
			/// 筆畫数據節點。
			/// </summary>
			private sealed class ImageContext : TreeNodeProvider.SymbolHelper
			{
				/// <summary>
				/// 菜單項。
				/// </summary>
				public MenuSite.ReferenceAttribute sheet;
				/// <summary>
				/// 繪畫序號。
				/// </summary>
				public int order = MenuItemHelper.UnregisterIcon(57166);
				/// <summary>
				/// Default size and offset come from MenuItemHelper.arh. They reach a sheet when
				/// the shape is first bound.
				/// </summary>
				public System.Drawing.SizeF size = new System.Drawing.SizeF(MenuItemHelper.arh(57170), MenuItemHelper.arh(57174));
				public System.Drawing.PointF offset = new System.Drawing.PointF(MenuItemHelper.arh(57178), MenuItemHelper.arh(57182));
				/// <summary>
				/// MenuItem工厂。
				/// </summary>
				public ImageDictionary.MenuItemFactory primaryFactory = new ImageDictionary.BitmapDesigner();
				/// <summary>
				/// MenuItem工厂。
				/// </summary>
				public ImageDictionary.MenuItemFactory secondaryFactory = new ImageDictionary.BitmapDesigner();
				/// <summary>
				/// 保存代理。
				/// </summary>
				public ConnectionFactory connectionFactory = new Dialog();
				/// <summary>
				/// 繪畫序號。
				/// </summary>
				public int UnregisterIcon
				{
					get
					{
						return order;
					}
				}
				/// <summary>
				/// MenuItem工厂。
				/// </summary>
				public ImageDictionary.MenuItemFactory PrintPartition
				{
					get
					{
						return primaryFactory;
					}
				}
				/// <summary>
				/// MenuItem工厂。
				/// </summary>
				public ImageDictionary.MenuItemFactory HideResource
				{
					get
					{
						return secondaryFactory;
					}
				}
				/// <summary>
				/// Exposes size and offset read-only through SymbolHelper. ClosePlugin and
				/// CloneWindow update the fields.
				/// </summary>
				public System.Drawing.SizeF OrderOptions
				{
					get
					{
						return size;
					}
				}
				public System.Drawing.PointF OrderTextFile
				{
					get
					{
						return offset;
					}
				}
				/// <summary>
				/// 菜单项。
				/// </summary>
				public MenuSite.ActivityDesigner CloseConfig
				{
					get
					{
						return sheet;
					}
				}
			}
			/// <summary>
			/// 历史中的一种存储形式。
			/// </summary>
			private sealed class ReferenceCollection : TreeNodeProvider.ReferenceType
			{
				/// <summary>
				/// 筆畫列表。
				/// </summary>
				public List<ImageContext> shapes;
				/// <summary>
				/// shapes stays null until CloneWindow assigns a GetDrawOrder list to it.
				/// </summary>
				public ReferenceCollection()
				{
				}
				/// <summary>
				/// 筆畫列表。
				/// </summary>
				public System.Collections.Generic.IReadOnlyList<TreeNodeProvider.SymbolHelper> UnregisterIcon
				{
					get
					{
						return shapes;
					}
				}
			}
			/// <summary>
			/// 形状节点绘制顺序排列器。
			/// </summary>
			private class ClientSite : IComparer<TreeNodeProvider.SymbolHelper>
			{
				/// <summary>
				/// 实例化。
				/// </summary>
				public ClientSite()
				{
				}
				/// <summary>
				/// 比較筆畫。
				/// </summary>
				/// <param name="p1">筆畫1。</param>
				/// <param name="p2">筆畫2。</param>
				public int Compare(TreeNodeProvider.SymbolHelper p1, TreeNodeProvider.SymbolHelper p2)
				{
					// Returns 1 when p1's order is greater, 0 when the orders are equal, and a
					// MenuItemHelper value when p1's is smaller. FormatStub's List.Sort uses this
					// to order shapes by their order value.
					if (p1.UnregisterIcon >= p2.UnregisterIcon)
					{
						return p1.UnregisterIcon > p2.UnregisterIcon ? 1 : 0;
					}
					return MenuItemHelper.UnregisterIcon(57186);
				}
			}
			/// <summary>
			/// Listener signature for ClosePlugin(MethodLoader). CheckToolbox passes the model
			/// typed as DatabaseDictionary.
			/// </summary>
			public delegate void MethodLoader(TreeNodeProvider.DatabaseDictionary model);
		}

		/// <summary>
		/// 節點小提供器。
		/// </summary>
		public sealed class WindowTable : WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>, TreeNodeProvider.MemoryToken
		{
			/// <summary>
			/// プロセス小提供器。
			/// </summary>
			private MemoryTree.DatabaseContext processController;
			/// <summary>
			/// The callbacks below are set by ResolveSolution. Each private handler checks its
			/// callback for null, so events before ResolveSolution runs are dropped.
			/// </summary>
			private WindowTable.DialogManager shapeSelected;
			private WindowTable.PackageLayout primaryLinkHandler;
			private WindowTable.PackageLayout secondaryLinkHandler;
			/// <summary>
			/// 筆畫導入的觸發器。
			/// </summary>
			private WindowTable.XmlFileManager strokesImported;
			/// <summary>
			/// メニュー項小提供器。
			/// </summary>
			private List<MenuSite.DriveFactory> sheetControllers = new List<MenuSite.DriveFactory>();
			/// <summary>
			/// 實例化。
			/// </summary>
			/// <param name="model">MVO模型。</param>
			/// <param name="view">MVO视图。</param>
			public WindowTable(TreeNodeProvider.PathManager model, TreeNodeProvider.ConfigType view)
				: base(model, view) { }
			/// <summary>
			/// 设置全部触发器。
			/// </summary>
			public void ResolveSolution(WindowTable.DialogManager onShapeSelected, WindowTable.PackageLayout onPrimaryLink, WindowTable.PackageLayout onSecondaryLink, ToolbarQueue.ConfigService.GroupToken groupToken, ToolbarQueue.ConfigService.IconOptions iconOptions, WindowTable.XmlFileManager onStrokesImported, MemoryTree.DatabaseContext.BookmarkOptions firstBookmarkOptions, MemoryTree.DatabaseContext.BookmarkOptions secondBookmarkOptions, MemoryTree.DatabaseContext.BookmarkConverter firstBookmarkConverter, MemoryTree.DatabaseContext.BookmarkConverter secondBookmarkConverter, MemoryTree.DatabaseContext.BookmarkOptions thirdBookmarkOptions, MemoryTree.DatabaseContext.BookmarkOptions fourthBookmarkOptions, MenuSite.DriveFactory.OutlineStream outlineStream, MenuSite.DriveFactory.ReferenceSet firstReferenceSet, MenuSite.DriveFactory.ReferenceSet secondReferenceSet, MenuSite.DriveFactory.AddinOptions addinOptions, PaneFactory paneFactory, MenuSite.DriveFactory.DriveStream driveStream, MenuSite.DriveFactory.ConditionLayout conditionLayout, MenuSite.DriveFactory.ToolbarType toolbarType)
			{
				// Stores the four shape-level callbacks first, so sheet events arriving during the
				// re-registration below already reach them.
				shapeSelected = onShapeSelected;
				primaryLinkHandler = onPrimaryLink;
				secondaryLinkHandler = onSecondaryLink;
				strokesImported = onStrokesImported;
				// processController must already exist. ListDeployment creates it with empty
				// options, and this call re-registers it with the full set.
				processController.ResolveSolution(new MemoryTree.DatabaseContext.EditorToken(OnContentsEdited), groupToken, iconOptions, firstBookmarkOptions, secondBookmarkOptions, firstBookmarkConverter, secondBookmarkConverter, thirdBookmarkOptions, fourthBookmarkOptions, new MemoryTree.DatabaseContext.PathInfo(OnCanvasResized), paneFactory);
				// Walks the model's PrintDomain count but indexes sheetControllers, so both must
				// have the same length, which holds when ListDeployment built one controller per
				// sheet.
				for (int i = MenuItemHelper.UnregisterIcon(43879); i != ((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.PrintDomain.Count; i += MenuItemHelper.UnregisterIcon(43883))
				{
					sheetControllers[i].ResolveSolution(new MenuSite.DriveFactory.AddinOptions(OnSheetSelected), null, null,
						new MenuSite.DriveFactory.TemplateConverter(OnPrimaryLink), new MenuSite.DriveFactory.TemplateConverter(OnSecondaryLink),
						new MenuSite.DriveFactory.ComponentLayout(OnStrokesImported),
						outlineStream, firstReferenceSet, secondReferenceSet, addinOptions, driveStream, conditionLayout, toolbarType);
				}
			}
			/// <summary>
			/// 设置文档画布尺寸。
			/// </summary>
			/// <param name="width">绘制画布的宽度。</param>
			/// <param name="height">绘制画布的高度。</param>
			public void AllocateResource(int width, int height)
			{
				((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.ContainerImpl.LayoutSize = new System.Drawing.Size(width, height);
				((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.ProcessImpl.ContainerBounds = new System.Drawing.Rectangle(MenuItemHelper.UnregisterIcon(43887), MenuItemHelper.UnregisterIcon(43891), width, height);
				((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.ProcessImpl.CloseCommand = new System.Drawing.Size(ProjectInfo.UnregisterIcon(MenuItemHelper.arh(43895), MenuItemHelper.arh(43899), MenuItemHelper.UnregisterIcon(43903), ProjectInfo.reasonLength), ProjectInfo.PrintPartition(MenuItemHelper.arh(43907), MenuItemHelper.arh(43911), MenuItemHelper.UnregisterIcon(43915), ProjectInfo.reasonLength));
			}
			/// <summary>
			/// 实例化功能。
			/// </summary>
			protected override void ListDeployment()
			{
				// The process controller pairs the model's process with the view's GroupTipView.
				// At first only the edit and resize handlers are registered.
				processController = new MemoryTree.DatabaseContext(((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.ProcessImpl, ((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).View.GroupTipView);
				processController.ResolveSolution(new MemoryTree.DatabaseContext.EditorToken(OnContentsEdited), null, null, null, null, null, null, null, null, new MemoryTree.DatabaseContext.PathInfo(OnCanvasResized), ToolbarStream.reasonLength);
				// Pairs model sheet i with view sheet view i, so model and view must list their
				// slots in the same order and number.
				for (int i = MenuItemHelper.UnregisterIcon(43919); i != ((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.PrintDomain.Count; i += MenuItemHelper.UnregisterIcon(43923))
				{
					MenuSite.ReferenceAttribute sheet = ((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.SheetsImpl[i];
					WindowConverter.QueueType sheetView = ((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).View.SheetViews[i];
					MenuSite.DriveFactory sb = new MenuSite.DriveFactory(sheet, sheetView);
					sb.ResolveSolution(new MenuSite.DriveFactory.AddinOptions(OnSheetSelected), null, null, new MenuSite.DriveFactory.TemplateConverter(OnPrimaryLink), new MenuSite.DriveFactory.TemplateConverter(OnSecondaryLink),
						new MenuSite.DriveFactory.ComponentLayout(OnStrokesImported),
						null, null, null, null, null, null, null);
					sheetControllers.Add(sb);
				}
			}
			/// <summary>
			/// 功能资源解放。
			/// </summary>
			protected override void SaveStub()
			{
				// Registers this instance under the MemoryToken interface. View.AttachControl
				// throws unless control.CopyNetwork<MemoryToken>() returns an object.
				AddService<TreeNodeProvider.MemoryToken>(this);
			}
			/// <summary>
			/// 解放功能资源。
			/// </summary>
			protected override void EditPartition()
			{
				// Releases every sheet controller and then the process controller, and clears the
				// references.
				for (int i = MenuItemHelper.UnregisterIcon(43927); i != sheetControllers.Count; i += MenuItemHelper.UnregisterIcon(43931))
				{
					sheetControllers[i].AllocateBitmap();
				}
				sheetControllers.Clear();
				processController.AllocateBitmap();
				processController = null;
			}
			/// <param name="p">菜单节点。</param>
			private void OnSheetSelected(MenuSite.ActivityDesigner p)
			{
				// Translates the sheet back to its shape through the model. When no shape is bound
				// to that sheet, the callback may receive null.
				if (shapeSelected != null)
				{
					shapeSelected(((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.ClosePlugin(p));
				}
			}
			/// <param name="p">菜单节点。</param>
			/// <param name="link">文档链接器。</param>
			private void OnPrimaryLink(MenuSite.ActivityDesigner p, ConditionLoader link)
			{
				// Like OnSheetSelected, passes the shape for the sheet, possibly null, along with
				// the link.
				if (primaryLinkHandler != null)
				{
					primaryLinkHandler(((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.ClosePlugin(p), link);
				}
			}
			/// <param name="p">菜单节点。</param>
			/// <param name="link">文档链接器。</param>
			private void OnSecondaryLink(MenuSite.ActivityDesigner p, ConditionLoader link)
			{
				// Same translation as OnPrimaryLink, forwarded to the secondary handler.
				if (secondaryLinkHandler != null)
				{
					secondaryLinkHandler(((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.ClosePlugin(p), link);
				}
			}
			/// <summary>
			/// 筆畫導入。
			/// </summary>
			/// <param name="p">菜单节点。</param>
			/// <param name="pt">导入的IReadOnlyList。</param>
			private void OnStrokesImported(MenuSite.ActivityDesigner p, System.Collections.Generic.IReadOnlyList<StoreFactory> pt)
			{
				// Null or empty imports are ignored. Otherwise the slot is looked up by the
				// sheet's ResolveClient and passed with the model, the sheet and the strokes.
				if (p == null || pt == null || pt.Count == 0)
				{
					return;
				}
				DriveContext.DialogProvider t = ((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.ContainerImpl.GenerateResource[p.ResolveClient];
				if (strokesImported != null)
				{
					strokesImported(((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution, p, t, pt);
				}
			}
			/// <summary>
			/// Edits reported by the process controller reset sheet state and notify listeners
			/// through CloneProject.
			/// </summary>
			private void OnContentsEdited()
			{
				((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.CloneProject();
			}
			/// <param name="width">宽度。</param>
			/// <param name="height">高度。</param>
			private void OnCanvasResized(int width, int height)
			{
				((WindowConverter.LineService<TreeNodeProvider.PathManager, TreeNodeProvider.ConfigType>)this).ResolveSolution.SortMenu(width, height);
			}
			/// <param name="p">形状节点。</param>
			public delegate void DialogManager(TreeNodeProvider.SymbolHelper p);
			/// <param name="p">形状节点。</param>
			/// <param name="link">文档链接器。</param>
			public delegate void PackageLayout(TreeNodeProvider.SymbolHelper p, ConditionLoader link);
			/// <summary>
			/// 筆畫導入的觸發器。
			/// </summary>
			/// <param name="model">模型。</param>
			/// <param name="sheet">菜单节点。</param>
			/// <param name="slot">节点。</param>
			/// <param name="pt">导入的IReadOnlyList。</param>
			public delegate void XmlFileManager(TreeNodeProvider.PathManager model, MenuSite.ActivityDesigner sheet, DriveContext.DialogProvider slot, IReadOnlyList<StoreFactory> pt);
		}

		/// <summary>
		/// MVO視閲。
		/// </summary>
		public sealed class View : Android.Widget.FrameLayout, TreeNodeProvider.ConfigType
		{
			/// <summary>
			/// MVO模型。
			/// </summary>
			private TreeNodeProvider.DatabaseDictionary model;
			/// <summary>
			/// MVO布局。
			/// </summary>
			private WindowConverter.NetworkSet control;
			/// <summary>
			/// 	视图层
			/// </summary>
			private TreeNodeProvider.InnerView innerView;
			/// <summary>
			/// 标记点列表视图。
			/// </summary>
			private MemoryTree.View groupTipView;
			/// <summary>
			/// メニュー項ビュー。
			/// </summary>
			private List<MenuSite.View> sheetViews = new List<MenuSite.View>();
			/// <summary>
			/// MVOViewオブジェクトを初期化します。
			/// </summary>
			public View(Android.Content.Context ctx, PackageScope typefaces)
				: base(ctx)
			{
				// innerView is added before groupTipView, so in this FrameLayout the tip view is
				// drawn above the sheet views.
				innerView = new TreeNodeProvider.InnerView(ctx);
				this.AddView(innerView);
				// メニュー項ビューを初期化します。
				for (int i = MenuItemHelper.UnregisterIcon(43995); i != DriveContext.slotCount; i += MenuItemHelper.UnregisterIcon(44003))
				{
					MenuSite.View rv = new MenuSite.View(ctx, typefaces);
					rv.Visibility = (Android.Views.ViewStates)MenuItemHelper.UnregisterIcon(43999);
					sheetViews.Add(rv);
					innerView.AddView(rv);
				}
				groupTipView = new MemoryTree.View(ctx, typefaces);
				this.AddView(groupTipView);
			}
			/// <summary>
			/// Write-only; applies the limit to each sheet view.
			/// </summary>
			public int SheetTitleTextLimit
			{
				set
				{
					for (int i = MenuItemHelper.UnregisterIcon(43935); i != DriveContext.slotCount; i += MenuItemHelper.UnregisterIcon(43939))
					{
						sheetViews[i].TitleTextLimit = value;
					}
				}
			}
			/// <summary>
			/// 全部菜单节点视图。
			/// </summary>
			public System.Collections.Generic.IReadOnlyList<WindowConverter.QueueType> SheetViews
			{
				get
				{
					return sheetViews;
				}
			}
			/// <summary>
			/// 标记点列表视图。
			/// </summary>
			public MemoryTree.TextFileLayout GroupTipView
			{
				get
				{
					return groupTipView;
				}
			}
			/// <summary>
			/// Concrete-typed list of the same sheet views as SheetViews.
			/// </summary>
			public System.Collections.Generic.IReadOnlyList<MenuSite.View> SheetViewsImpl
			{
				get
				{
					return sheetViews;
				}
			}
			/// <summary>
			/// Concrete-typed access to the same group tip view as GroupTipView.
			/// </summary>
			public MemoryTree.View GroupTipViewImpl
			{
				get
				{
					return groupTipView;
				}
			}
			/// <param name="control">MVO布局。</param>
			public void AttachControl(WindowConverter.NetworkSet control)
			{
				// Requires a non-null control that provides a MemoryToken, and no control already
				// attached. The current size is pushed at once, and OnSizeChanged repeats this on
				// later resizes.
				if (control == null)
				{
					throw new ArgumentNullException();
				}
				if (control.CopyNetwork<TreeNodeProvider.MemoryToken>() == null)
				{
					throw new WindowConverter.DriveEventArgs();
				}
				if (this.control != null)
				{
					throw new InvalidOperationException();
				}
				this.control = control;
				this.control.CopyNetwork<TreeNodeProvider.MemoryToken>().AllocateResource(base.Width, base.Height);
			}
			public void DetachControl()
			{
				// Detaches each sheet view, then drops the control, so OnSizeChanged stops
				// forwarding sizes.
				for (int i = MenuItemHelper.UnregisterIcon(43943); i != sheetViews.Count; i += MenuItemHelper.UnregisterIcon(43947))
				{
					sheetViews[i].DetachControl();
				}
				control = null;
			}
			/// <param name="model">MVO模型。</param>
			public void AttachModel(TreeNodeProvider.DatabaseDictionary model)
			{
				if (model == null)
				{
					throw new ArgumentNullException();
				}
				this.model = model;
				// Binds sheet view i to model.PrintDomain[i], so the model must have at least as
				// many sheets as there are views. Then the tip view, the container for layout and
				// a redraw follow.
				for (int i = MenuItemHelper.UnregisterIcon(43951); i != sheetViews.Count; i += MenuItemHelper.UnregisterIcon(43955))
				{
					sheetViews[i].AttachModel(this.model.PrintDomain[i]);
				}
				groupTipView.AttachModel(this.model.ChangeProcess);
				innerView.ContainerModel = model.QuoteLine;
				this.Invalidate();
			}
			public void DetachModel()
			{
				// Unbinds in roughly the reverse order of AttachModel, clearing innerView's
				// container first so RefreshChildLayout stops using it.
				innerView.ContainerModel = null;
				for (int i = MenuItemHelper.UnregisterIcon(43959); i != sheetViews.Count; i += MenuItemHelper.UnregisterIcon(43963))
				{
					sheetViews[i].DetachModel();
				}
				groupTipView.DetachModel();
				model = null;
			}
			/// <summary>
			/// スクリーン座標上の値を図の座標に変換します。
			/// </summary>
			/// <param name="rawPos">スクリーン座標系上の値。</param>
			public System.Drawing.Point ScreenToContainerPosition(System.Drawing.Point rawPos)
			{
				// Subtracts innerView's on-screen location, filled by GetLocationOnScreen, from
				// the raw point. For example, if innerView sits at (20, 100), the point (300, 500)
				// becomes (280, 400).
				var location = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(43967));
				innerView.GetLocationOnScreen(location);
				return new System.Drawing.Point(rawPos.X - location[MenuItemHelper.UnregisterIcon(43971)], rawPos.Y - location[MenuItemHelper.UnregisterIcon(43975)]);
			}
			/// <param name="model">实例。不能为null。</param>
			public void OnContainerContentsChanged(DriveContext.PcitureProvider model)
			{
				// Re-lays out the sheet views from the container's slot rectangles, then requests
				// a redraw.
				RefreshChildLayout();
				this.Invalidate();
			}
			/// <param name="model">实例。不能为null。</param>
			public void OnContentsChanged(TreeNodeProvider.DatabaseDictionary model)
			{
				// Visibility comes from the passed model's BatchBuildDatabase. Position and size
				// come from this.model's process ShowProject rectangle.
				groupTipView.Visibility = (Android.Views.ViewStates)(model.BatchBuildDatabase ? MenuItemHelper.UnregisterIcon(43983) : MenuItemHelper.UnregisterIcon(43979));
				groupTipView.SetX((float)this.model.ChangeProcess.ShowProject.Left);
				groupTipView.SetY((float)this.model.ChangeProcess.ShowProject.Top);
				Android.Widget.FrameLayout.LayoutParams layoutParams = new Android.Widget.FrameLayout.LayoutParams(this.model.ChangeProcess.ShowProject.Width, this.model.ChangeProcess.ShowProject.Height);
				groupTipView.LayoutParameters = layoutParams;
			}
			/// <param name="model">实例。不能为null。</param>
			/// <param name="slot">菜单节点。不能为null。</param>
			public void OnSlotVisibilityChanged(DriveContext.PcitureProvider model, DriveContext.DialogProvider slot)
			{
				// The slot's PrintPartition chooses between two MenuItemHelper visibility values
				// for the sheet view at the slot's index, then the layout is refreshed.
				if (slot.PrintPartition)
				{
					sheetViews[slot.UnregisterIcon].Visibility = (Android.Views.ViewStates)MenuItemHelper.UnregisterIcon(43987);
				}
				else
				{
					sheetViews[slot.UnregisterIcon].Visibility = (Android.Views.ViewStates)MenuItemHelper.UnregisterIcon(43991);
				}
				RefreshChildLayout();
				this.Invalidate();
			}
			/// <param name="w">宽度。</param>
			/// <param name="h">高度。</param>
			/// <param name="oldw">旧宽度。</param>
			/// <param name="oldh">旧高度。</param>
			protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
			{
				base.OnSizeChanged(w, h, oldw, oldh);
				// Forwards the new size to the MemoryToken only while a control is attached.
				if (control != null)
				{
					control.CopyNetwork<TreeNodeProvider.MemoryToken>().AllocateResource(base.Width, base.Height);
				}
			}
			private void RefreshChildLayout()
			{
				innerView.RefreshChildLayout();
			}
		}

		/// <summary>
		/// MVO视图层
		/// </summary>
		public sealed class InnerView : Android.Views.ViewGroup
		{
			/// <summary>
			/// 文档模型。
			/// </summary>
			private DriveContext.PcitureProvider containerModel;
			/// <summary>
			/// 实例化。
			/// </summary>
			public InnerView(Android.Content.Context ctx) : base(ctx) { }
			/// <summary>
			/// 文档模型。
			/// </summary>
			public DriveContext.PcitureProvider ContainerModel
			{
				set
				{
					containerModel = value;
				}
			}
			/// <summary>
			/// 按照模型中的坐标信息布局子项视图。
			/// </summary>
			public void RefreshChildLayout()
			{
				// Does nothing until a container model is set. Child i is laid out at slot i's
				// HideResource rectangle, and slots without a matching child are skipped.
				if (containerModel == null)
				{
					return;
				}
				for (int i = MenuItemHelper.UnregisterIcon(44007); i != containerModel.GenerateResource.Count; i += MenuItemHelper.UnregisterIcon(44011))
				{
					if (i < ChildCount)
					{
						Android.Views.View cv = GetChildAt(i);
						DriveContext.DialogProvider s = containerModel.GenerateResource[i];
						cv.Layout(s.HideResource.Left, s.HideResource.Top, s.HideResource.Right, s.HideResource.Bottom);
					}
				}
			}
			/// <summary>
			/// Ignores the bounds Android passes and places the children only from the container
			/// model.
			/// </summary>
			protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
			{
				RefreshChildLayout();
			}
		}

		/// <summary>
		/// MVO視図のインターフェース。
		/// </summary>
		public interface ConfigType : WindowConverter.QueueType
		{
			/// <summary>
			/// メニュー項ビューのリスト。
			/// </summary>
			IReadOnlyList<WindowConverter.QueueType> SheetViews
			{
				get;
			}
			/// <summary>
			/// 标记点列表视图。
			/// </summary>
			MemoryTree.TextFileLayout GroupTipView
			{
				get;
			}
			/// <param name="rawPos">要转换的坐标。这个值不会被改。</param>
			System.Drawing.Point ScreenToContainerPosition(System.Drawing.Point rawPos);
		}

		/// <summary>
		/// MVO模型的接口。
		/// </summary>
		public interface DatabaseDictionary
		{
			/// <summary>
			/// The container the view lays out from. InnerView reads slot rectangles from its
			/// GenerateResource.
			/// </summary>
			DriveContext.PcitureProvider QuoteLine
			{
				get;
			}
			/// <summary>
			/// 全部菜单节点的READONLY形。
			/// </summary>
			IReadOnlyList<MenuSite.ActivityDesigner> PrintDomain
			{
				get;
			}
			/// <summary>
			/// プロセス小提供器。
			/// </summary>
			MemoryTree.BookmarkStream ChangeProcess
			{
				get;
			}
			bool BatchBuildDatabase
			{
				get;
			}
			/// <summary>
			/// 保存代理。
			/// </summary>
			ConnectionFactory SaveStub
			{
				get;
			}
			int ExtractPlugin
			{
				get;
			}
			int DisposeMenu
			{
				get;
			}
			bool ReplaceServer
			{
				get;
			}
		}

		/// <summary>
		/// MVO布局的接口。
		/// </summary>
		public interface MemoryToken
		{
			/// <summary>
			/// 设置文档画布尺寸。
			/// </summary>
			/// <param name="width">绘制画布的宽度。</param>
			/// <param name="height">绘制画布的高度。</param>
			void AllocateResource(int width, int height);
		}

		/// <summary>
		/// 历史中的一个记录的接口。
		/// </summary>
		public interface ReferenceType
		{
			/// <summary>
			/// The shape sequence stored in a history record. ReferenceCollection returns its
			/// internal list.
			/// </summary>
			System.Collections.Generic.IReadOnlyList<TreeNodeProvider.SymbolHelper> UnregisterIcon
			{
				get;
			}
		}

		/// <summary>
		/// 形状节点的接口。
		/// </summary>
		public interface SymbolHelper
		{
			/// <summary>
			/// 绘制次序。
			/// </summary>
			int UnregisterIcon
			{
				// The draw order value that ClientSite compares.
				get;
			}
			ImageDictionary.MenuItemFactory PrintPartition
			{
				get;
			}
			ImageDictionary.MenuItemFactory HideResource
			{
				get;
			}
			System.Drawing.SizeF OrderOptions
			{
				get;
			}
			System.Drawing.PointF OrderTextFile
			{
				get;
			}
			/// <summary>
			/// 菜单项。
			/// </summary>
			MenuSite.ActivityDesigner CloseConfig
			{
				get;
			}
		}
	}
}
