/*
 * Models a fixed set of slots tiled inside a view, each with an id, a visibility flag, an ordering
 * position, and current and target rectangles. Showing, hiding or swapping slots renumbers their
 * positions. The private ClosePlugin() then gives each visible slot a target rectangle from
 * visibleCount and the view size. Current rectangles either snap to their targets through
 * EditDirectory() or advance tick by tick through EditDirectory(int), which is the ticker's
 * callback. Registered handlers are called after these changes.
 */
using System.Collections.Generic;
using System;
using System.Drawing;

namespace jaldezo
{
	public class DriveContext
	{
		/// <summary>
		/// Each FormManager constructor creates slots until its counter reaches this value; slots
		/// are never added afterwards, only cleared on disposal.
		/// </summary>
		public static readonly int slotCount = MenuItemHelper.UnregisterIcon(31589);

		public sealed class FormManager : WindowConverter.DialogSite, DriveContext.PcitureProvider
		{
			private Size viewSize;
			private NetworkLoader ticker;
			private int visibleCount;
			/// <summary>
			/// A slot's index in this list never changes and is what the index parameters refer to;
			/// position is a separate ordering that picks the slot's layout rectangle.
			/// </summary>
			private List<ConnectionInvoker> slots = new List<ConnectionInvoker>();
			private int stepSize = MenuItemHelper.UnregisterIcon(43459);
			private List<ClientInfo> changedHandlers = new List<ClientInfo>();
			private List<SymbolStream> slotHandlers = new List<SymbolStream>();

			public FormManager(int id, ContextInvoker container) : base(id, container)
			{
				// Slots start hidden, with id and position both equal to the loop counter, so no
				// slot is laid out until it is shown.
				for (int i = MenuItemHelper.UnregisterIcon(43463); i != DriveContext.slotCount; i += MenuItemHelper.UnregisterIcon(43467))
				{
					var hole = new ConnectionInvoker();
					hole.id = i;
					hole.position = i;
					slots.Add(hole);
				}
				// EditDirectory(int) is handed to the ticker as its callback, and animated changes
				// advance through it.
				ticker = new NetworkLoader(MenuItemHelper.UnregisterIcon(43471), new NetworkLoader.AddinProvider(EditDirectory));
			}
			private static readonly int reasonLength = MenuItemHelper.UnregisterIcon(43475);

			/// <summary>
			/// Handlers run in registration order after changes until disposal clears them;
			/// registering one delegate twice makes it run twice, and registering after disposal
			/// throws.
			/// </summary>
			public void ClosePlugin(ClientInfo handler)
			{
				if (b_) throw new InvalidOperationException();
				if (handler == null) throw new ArgumentNullException();
				changedHandlers.Add(handler);
			}
			public void ClosePlugin(SymbolStream slotHandler)
			{
				if (b_) throw new InvalidOperationException();
				if (slotHandler == null) throw new ArgumentNullException();
				slotHandlers.Add(slotHandler);
			}

			public IReadOnlyList<DriveContext.DialogProvider> GenerateResource => slots;
			/// <summary>
			/// Finds, by linear scan, the list index of the slot holding an ordering position.
			/// Positions are numbered across all slots, so the range check uses slots.Count. A
			/// position that no slot holds returns a fallback value instead of throwing.
			/// </summary>
			public int SearchAddin(int position)
			{
				if (b_) throw new InvalidOperationException();
				if (position < MenuItemHelper.UnregisterIcon(43099) || position >= slots.Count) throw new ArgumentOutOfRangeException();
				for (int i = MenuItemHelper.UnregisterIcon(43103); i != slots.Count; i += MenuItemHelper.UnregisterIcon(43107))
					if (slots[i].position == position)
						return i;
				return MenuItemHelper.UnregisterIcon(43111);
			}
			/// <summary>
			/// Hit-tests only visible slots, and against currentBounds, so during an animation the
			/// rectangle being drawn decides the hit rather than the target; the first match in
			/// list order wins.
			/// </summary>
			public int ToggleXmlFile(int x, int y)
			{
				if (b_) throw new InvalidOperationException();
				var point = new Point(x, y);
				for (int i = MenuItemHelper.UnregisterIcon(43115); i != slots.Count; i += MenuItemHelper.UnregisterIcon(43119))
				{
					var hole = slots[i];
					if (hole.PrintPartition && hole.currentBounds.Contains(point))
						return i;
				}
				return MenuItemHelper.UnregisterIcon(43123);
			}
			public int ReduceTreeNode => visibleCount;
			/// <summary>
			/// Chooses one of two values per axis by comparing the point with a fraction of the
			/// view size; it reads no slot.
			/// </summary>
			public Point ClearMemory(int pointX, int pointY)
			{
				int regionX = pointX < viewSize.Width / MenuItemHelper.UnregisterIcon(43127) ? MenuItemHelper.UnregisterIcon(43135) : MenuItemHelper.UnregisterIcon(43131);
				int regionY = pointY < viewSize.Height / MenuItemHelper.UnregisterIcon(43139) ? MenuItemHelper.UnregisterIcon(43147) : MenuItemHelper.UnregisterIcon(43143);
				return new Point(regionX, regionY);
			}

			/// <summary>
			/// Positions are renumbered so visible slots stay ordered ahead of hidden ones. Slot
			/// handlers are called before changed handlers, and asking for the slot's current state
			/// returns without any calls.
			/// </summary>
			public void ClosePlugin(int index, bool visible, bool animate)
			{
				if (b_) throw new InvalidOperationException();
				if (index < MenuItemHelper.UnregisterIcon(43151) || index >= slots.Count) throw new ArgumentOutOfRangeException();
				var hole = slots[index];
				if (visible == hole.visible) return;
				if (visible)
				{
					// A newly shown slot starts from a rectangle derived from the view size, and
					// an animated show then moves it from there toward its target.
					hole.currentBounds = new Rectangle(viewSize.Width / MenuItemHelper.UnregisterIcon(43155), viewSize.Height / MenuItemHelper.UnregisterIcon(43159), viewSize.Width / MenuItemHelper.UnregisterIcon(43163), viewSize.Height / MenuItemHelper.UnregisterIcon(43167));
					// The slot joins at the end of the visible order, and the other hidden slots
					// are renumbered after it in list order so that positions stay distinct.
					hole.position = this.visibleCount;
					int num = hole.position + MenuItemHelper.UnregisterIcon(43171);
					for (int i = MenuItemHelper.UnregisterIcon(43175); i != slots.Count; i += MenuItemHelper.UnregisterIcon(43183))
					{
						var hole2 = slots[i];
						if (!hole2.visible && i != index)
						{
							hole2.position = num;
							num += MenuItemHelper.UnregisterIcon(43179);
						}
					}
					this.visibleCount += MenuItemHelper.UnregisterIcon(43187);
				}
				else
				{
					// Visible slots ordered after the hidden one have their position reduced,
					// closing the gap it leaves.
					for (int j = MenuItemHelper.UnregisterIcon(43191); j != slots.Count; j += MenuItemHelper.UnregisterIcon(43199))
					{
						var hole3 = slots[j];
						if (hole3.visible && j != index && hole3.position > hole.position)
						{
							hole3.position -= MenuItemHelper.UnregisterIcon(43195);
						}
					}
					this.visibleCount -= MenuItemHelper.UnregisterIcon(43203);
					hole.position = this.visibleCount;
				}
				hole.visible = visible;
				// Targets are recomputed first because both snapping and animating read
				// targetBounds.
				ClosePlugin();
				// animate chooses between the ticker and EditDirectory, which copies targets
				// into the current rectangles at once.
				if (animate) ticker.UnregisterIcon();
				else EditDirectory();
				ClosePlugin(hole);
				EnableRegistry();
			}
			/// <summary>
			/// Exchanges the ordering positions of two visible slots given by list index, so after
			/// relayout each takes the other's rectangle; slots at positions 2 and 5 end up at 5
			/// and 2. Slot handlers are not called here.
			/// </summary>
			public void ClosePlugin(int first, int second, bool animated)
			{
				if (first < MenuItemHelper.UnregisterIcon(43207) || first >= slots.Count || second < MenuItemHelper.UnregisterIcon(43211) || second >= slots.Count)
					throw new ArgumentOutOfRangeException();
				var firstSlot = slots[first];
				var secondSlot = slots[second];
				if (!firstSlot.PrintPartition || !secondSlot.PrintPartition)
					throw new InvalidOperationException();
				if (first == second) return;
				int firstPosition = firstSlot.position;
				firstSlot.position = secondSlot.position;
				secondSlot.position = firstPosition;
				ClosePlugin();
				if (animated) ticker.UnregisterIcon();
				else EditDirectory();
				EnableRegistry();
			}

			public Size LayoutSize
			{
				set
				{
					if (b_) throw new InvalidOperationException();
					this.viewSize = value;
					// stepSize grows in proportion to the larger view dimension, and the Max below
					// sets a floor; a size change relays out and snaps without animating.
					stepSize = Math.Max(value.Width, value.Height) * MenuItemHelper.UnregisterIcon(43215) / reasonLength;
					stepSize = Math.Max(stepSize, MenuItemHelper.UnregisterIcon(43219));
					ClosePlugin();
					EditDirectory();
				}
			}

			/// <summary>
			/// Runs from Dispose while b_ is still false, so the show/hide calls below pass their
			/// disposal check. After those calls the slots are dropped, handlers are notified one
			/// last time, and both handler lists are cleared.
			/// </summary>
			protected override void UnregisterIcon()
			{
				for (int i = MenuItemHelper.UnregisterIcon(43223); i != GenerateResource.Count; i += MenuItemHelper.UnregisterIcon(43235))
				{
					ClosePlugin(i, MenuItemHelper.UnregisterIcon(43227) != 0, MenuItemHelper.UnregisterIcon(43231) != 0);
				}
				slots.Clear();
				ticker.PrintPartition();
				EnableRegistry();
				changedHandlers.Clear();
				slotHandlers.Clear();
			}
			protected override void PrintPartition()
			{
			}
			protected override void HideResource()
			{
			}
			/// <summary>
			/// Builds rectangles in a frame num wide and num2 high, whose orientation is chosen by
			/// comparing two ProcessResolver values, and rotates them when that comparison is
			/// false. With no visible slot it returns and leaves every target untouched.
			/// </summary>
			private void ClosePlugin()
			{
				if (visibleCount == 0) return;
				bool flag = ProcessResolver.HideResource > ProcessResolver.OrderOptions;
				int num = flag ? viewSize.Width : viewSize.Height;
				int num2 = flag ? viewSize.Height : viewSize.Width;
				Rectangle[] array = OutlineContext.UnregisterIcon(visibleCount);
				if (visibleCount == MenuItemHelper.UnregisterIcon(43239))
				{
					array[MenuItemHelper.UnregisterIcon(43243)] = new Rectangle(MenuItemHelper.UnregisterIcon(43247), MenuItemHelper.UnregisterIcon(43251), num, num2);
				}
				else if (visibleCount == MenuItemHelper.UnregisterIcon(43255))
				{
					array[MenuItemHelper.UnregisterIcon(43259)] = new Rectangle(MenuItemHelper.UnregisterIcon(43263), MenuItemHelper.UnregisterIcon(43267), num / MenuItemHelper.UnregisterIcon(43271), num2);
					array[MenuItemHelper.UnregisterIcon(43275)] = new Rectangle(num / MenuItemHelper.UnregisterIcon(43279), MenuItemHelper.UnregisterIcon(43283), num / MenuItemHelper.UnregisterIcon(43287), num2);
				}
				else if (visibleCount % MenuItemHelper.UnregisterIcon(43291) == 0)
				{
					// In the divisible case there are num3 columns of width num4 = num / num3, and
					// each loop pass writes a pair of entries of that width at different vertical
					// offsets.
					int num3 = visibleCount / MenuItemHelper.UnregisterIcon(43295);
					int num4 = num / num3;
					for (int i = MenuItemHelper.UnregisterIcon(43299); i != visibleCount; i += MenuItemHelper.UnregisterIcon(43331))
					{
						array[i + MenuItemHelper.UnregisterIcon(43303)] = new Rectangle(i / MenuItemHelper.UnregisterIcon(43307) * num4, MenuItemHelper.UnregisterIcon(43311), num4, num2 / MenuItemHelper.UnregisterIcon(43315));
						array[i] = new Rectangle(i / MenuItemHelper.UnregisterIcon(43319) * num4, num2 / MenuItemHelper.UnregisterIcon(43323), num4, num2 / MenuItemHelper.UnregisterIcon(43327));
					}
				}
				else
				{
					// For other counts there are num5 columns of width num6; pairs fill every
					// entry but the final one, which then gets the full frame height num2 in the
					// last column.
					int num5 = visibleCount / MenuItemHelper.UnregisterIcon(43335) + MenuItemHelper.UnregisterIcon(43339);
					int num6 = num / num5;
					for (int i = MenuItemHelper.UnregisterIcon(43343); i != visibleCount - MenuItemHelper.UnregisterIcon(43379); i += MenuItemHelper.UnregisterIcon(43375))
					{
						array[i + MenuItemHelper.UnregisterIcon(43347)] = new Rectangle(i / MenuItemHelper.UnregisterIcon(43351) * num6, MenuItemHelper.UnregisterIcon(43355), num6, num2 / MenuItemHelper.UnregisterIcon(43359));
						array[i] = new Rectangle(i / MenuItemHelper.UnregisterIcon(43363) * num6, num2 / MenuItemHelper.UnregisterIcon(43367), num6, num2 / MenuItemHelper.UnregisterIcon(43371));
					}
					array[visibleCount - MenuItemHelper.UnregisterIcon(43383)] = new Rectangle((num5 - MenuItemHelper.UnregisterIcon(43387)) * num6, MenuItemHelper.UnregisterIcon(43391), num6, num2);
				}
				if (!flag)
				{
					// The rotation maps (L, T, W, H) to (num2 - (T + H), L, H, W); with num2 =
					// 100, (0, 0, 50, 30) becomes (70, 0, 30, 50).
					for (int j = MenuItemHelper.UnregisterIcon(43395); j != visibleCount; j += MenuItemHelper.UnregisterIcon(43399))
					{
						array[j] = new Rectangle(num2 - (array[j].Top + array[j].Height), array[j].Left, array[j].Height, array[j].Width);
					}
				}
				for (int k = MenuItemHelper.UnregisterIcon(43403); k != slots.Count; k += MenuItemHelper.UnregisterIcon(43407))
				{
					// position indexes the layout array, so visible slots must hold distinct positions
					// inside its bounds.
					if (slots[k].visible) slots[k].targetBounds = array[slots[k].position];
				}
			}
			/// <summary>
			/// Snaps every slot, hidden ones included, to its target; this is the path for
			/// unanimated changes and for LayoutSize, and it ends by notifying changed handlers.
			/// </summary>
			private void EditDirectory()
			{
				for (int i = MenuItemHelper.UnregisterIcon(43411); i != slots.Count; i += MenuItemHelper.UnregisterIcon(43415))
				{
					var hole = slots[i];
					hole.currentBounds = hole.targetBounds;
				}
				ticker.PrintPartition();
				EnableRegistry();
			}
			private void EditDirectory(int elapsedMsec)
			{
				bool flag = (byte)MenuItemHelper.UnregisterIcon(43419) != 0;
				// The per-tick step scales with stepSize, and the Max keeps a floor so a short
				// interval still moves tiles.
				int num = stepSize * elapsedMsec / MenuItemHelper.UnregisterIcon(43423);
				num = Math.Max(num, MenuItemHelper.UnregisterIcon(43427));
				for (int i = MenuItemHelper.UnregisterIcon(43431); i != slots.Count; i += MenuItemHelper.UnregisterIcon(43439))
				{
					var hole = slots[i];
					if (hole.visible && !hole.currentBounds.Equals(hole.targetBounds))
					{
						flag = (byte)MenuItemHelper.UnregisterIcon(43435) != 0;
						// Left, Top, Width and Height each close their gap by at most num per tick
						// and never overshoot: a Left that is 10 short with num 4 moves by 4, then
						// 4, then 2.
						int num2 = hole.targetBounds.Left - hole.currentBounds.Left;
						num2 = Math.Sign(num2) * Math.Min(Math.Abs(num2), num);
						int num3 = hole.targetBounds.Top - hole.currentBounds.Top;
						num3 = Math.Sign(num3) * Math.Min(Math.Abs(num3), num);
						int num4 = hole.targetBounds.Width - hole.currentBounds.Width;
						num4 = Math.Sign(num4) * Math.Min(Math.Abs(num4), num);
						int num5 = hole.targetBounds.Height - hole.currentBounds.Height;
						num5 = Math.Sign(num5) * Math.Min(Math.Abs(num5), num);
						hole.currentBounds = new Rectangle(hole.currentBounds.Left + num2, hole.currentBounds.Top + num3, hole.currentBounds.Width + num4, hole.currentBounds.Height + num5);
					}
					// This call is inside the loop, so changed handlers run once per slot on every
					// tick, whether or not that slot moved.
					EnableRegistry();
				}
				if (flag) ticker.PrintPartition();
			}
			/// <summary>
			/// A handler that throws stops the remaining handlers from running.
			/// </summary>
			private void EnableRegistry()
			{
				for (int i = MenuItemHelper.UnregisterIcon(43443); i != changedHandlers.Count; i += MenuItemHelper.UnregisterIcon(43447))
				{
					changedHandlers[i](this);
				}
			}
			private void ClosePlugin(DriveContext.DialogProvider changedSlot)
			{
				for (int i = MenuItemHelper.UnregisterIcon(43451); i != slotHandlers.Count; i += MenuItemHelper.UnregisterIcon(43455))
				{
					slotHandlers[i](this, changedSlot);
				}
			}

			/// <summary>
			/// Slot record that the model mutates through public fields; outside code reads id,
			/// visible, currentBounds and position through the DialogProvider properties, in that
			/// order.
			/// </summary>
			public class ConnectionInvoker : DriveContext.DialogProvider
			{
				public int UnregisterIcon => id;
				public bool PrintPartition => visible;
				public Rectangle HideResource => currentBounds;
				public int OrderOptions => position;
				public int id;
				public bool visible;
				public Rectangle currentBounds;
				public Rectangle targetBounds;
				public int position;
			}

			public delegate void ClientInfo(DriveContext.PcitureProvider model);
			public delegate void SymbolStream(DriveContext.PcitureProvider model, DriveContext.DialogProvider slot);
		}

		public interface DialogProvider
		{
			int UnregisterIcon { get; }
			bool PrintPartition { get; }
			Rectangle HideResource { get; }
			int OrderOptions { get; }
		}
		/// <summary>
		/// Read-only contract through which handlers and other callers see the model.
		/// </summary>
		public interface PcitureProvider : WindowConverter.ActivityInvoker
		{
			IReadOnlyList<DriveContext.DialogProvider> GenerateResource { get; }
			int SearchAddin(int position);
			int ToggleXmlFile(int x, int y);
			int ReduceTreeNode { get; }
			Point ClearMemory(int pointX, int pointY);
		}
	}

}
