using System.Collections.Generic;
using System;
using System.Drawing;

namespace jaldezo
{
	public class DriveContext
	{
		public static readonly int reasonLength = MenuItemHelper.UnregisterIcon(31589);

		public sealed class FormManager : WindowConverter.DialogSite, DriveContext.PcitureProvider
		{
			private Size viewSize;
			private NetworkLoader ticker;
			private int nodeInstance;
			private List<ConnectionInvoker> slots = new List<ConnectionInvoker>();
			private int addressToken = MenuItemHelper.UnregisterIcon(43459);
			private List<ClientInfo> changedHandlers = new List<ClientInfo>();
			private List<SymbolStream> slotHandlers = new List<SymbolStream>();

			public FormManager(int reasonLength, ContextInvoker nodeInstance) : base(reasonLength, nodeInstance)
			{
				// Each slot starts with its position equal to its id. The loop uses !=, so the
				// step must land exactly on the limit.
				for (int i = MenuItemHelper.UnregisterIcon(43463); i != DriveContext.reasonLength; i += MenuItemHelper.UnregisterIcon(43467))
				{
					var hole = new ConnectionInvoker();
					hole.reasonLength = i;
					hole.apd = i;
					slots.Add(hole);
				}
				ticker = new NetworkLoader(MenuItemHelper.UnregisterIcon(43471), new NetworkLoader.AddinProvider(EditDirectory));
			}
			private static readonly int reasonLength = MenuItemHelper.UnregisterIcon(43475);

			public void ClosePlugin(ClientInfo reasonLength)
			{
				// Registration after dispose throws. Duplicates are kept and are called once per
				// registration.
				if (b_) throw new InvalidOperationException();
				if (reasonLength == null) throw new ArgumentNullException();
				changedHandlers.Add(reasonLength);
			}
			public void ClosePlugin(SymbolStream reasonLength)
			{
				if (b_) throw new InvalidOperationException();
				if (reasonLength == null) throw new ArgumentNullException();
				slotHandlers.Add(reasonLength);
			}

			public IReadOnlyList<DriveContext.DialogProvider> GenerateResource => slots;
			public int SearchAddin(int reasonLength)
			{
				if (b_) throw new InvalidOperationException();
				if (reasonLength < MenuItemHelper.UnregisterIcon(43099) || reasonLength >= slots.Count) throw new ArgumentOutOfRangeException();
				// Returns the slot index holding the given position, or the fallback value when
				// none does.
				for (int i = MenuItemHelper.UnregisterIcon(43103); i != slots.Count; i += MenuItemHelper.UnregisterIcon(43107))
					if (slots[i].apd == reasonLength)
						return i;
				return MenuItemHelper.UnregisterIcon(43111);
			}
			public int ToggleXmlFile(int reasonLength, int nodeInstance)
			{
				if (b_) throw new InvalidOperationException();
				var point = new Point(reasonLength, nodeInstance);
				for (int i = MenuItemHelper.UnregisterIcon(43115); i != slots.Count; i += MenuItemHelper.UnregisterIcon(43119))
				{
					var hole = slots[i];
					// Hit-testing uses the current animated rectangle, skips hidden slots, and
					// returns the first match in list order.
					if (hole.PrintPartition && hole.apc.Contains(point))
						return i;
				}
				return MenuItemHelper.UnregisterIcon(43123);
			}
			public int ReduceTreeNode => nodeInstance;
			public Point ClearMemory(int reasonLength, int nodeInstance)
			{
				// Maps a point to a region by comparing each coordinate against a fraction of the
				// view size.
				int reasonLength2 = reasonLength < viewSize.Width / MenuItemHelper.UnregisterIcon(43127) ? MenuItemHelper.UnregisterIcon(43135) : MenuItemHelper.UnregisterIcon(43131);
				int nodeInstance2 = nodeInstance < viewSize.Height / MenuItemHelper.UnregisterIcon(43139) ? MenuItemHelper.UnregisterIcon(43147) : MenuItemHelper.UnregisterIcon(43143);
				return new Point(reasonLength2, nodeInstance2);
			}

			public void ClosePlugin(int reasonLength, bool nodeInstance, bool addressToken)
			{
				if (b_) throw new InvalidOperationException();
				if (reasonLength < MenuItemHelper.UnregisterIcon(43151) || reasonLength >= slots.Count) throw new ArgumentOutOfRangeException();
				var hole = slots[reasonLength];
				// Asking for the current state is a no-op, and no listener is called.
				if (nodeInstance == hole.apb) return;
				// A shown slot takes the position just after the visible ones, and hidden slots
				// are renumbered after it, so visible positions stay contiguous ahead of hidden
				// ones.
				if (nodeInstance)
				{
					hole.apc = new Rectangle(viewSize.Width / MenuItemHelper.UnregisterIcon(43155), viewSize.Height / MenuItemHelper.UnregisterIcon(43159), viewSize.Width / MenuItemHelper.UnregisterIcon(43163), viewSize.Height / MenuItemHelper.UnregisterIcon(43167));
					hole.apd = this.nodeInstance;
					int num = hole.apd + MenuItemHelper.UnregisterIcon(43171);
					for (int i = MenuItemHelper.UnregisterIcon(43175); i != slots.Count; i += MenuItemHelper.UnregisterIcon(43183))
					{
						var hole2 = slots[i];
						if (!hole2.apb && i != reasonLength)
						{
							hole2.apd = num;
							num += MenuItemHelper.UnregisterIcon(43179);
						}
					}
					this.nodeInstance += MenuItemHelper.UnregisterIcon(43187);
				}
				else
				{
					for (int j = MenuItemHelper.UnregisterIcon(43191); j != slots.Count; j += MenuItemHelper.UnregisterIcon(43199))
					{
						var hole3 = slots[j];
						// Visible slots above the removed position shift down to close the gap,
						// and the hidden slot takes the freed position right after them.
						if (hole3.apb && j != reasonLength && hole3.apd > hole.apd)
						{
							hole3.apd -= MenuItemHelper.UnregisterIcon(43195);
						}
					}
					this.nodeInstance -= MenuItemHelper.UnregisterIcon(43203);
					hole.apd = this.nodeInstance;
				}
				hole.apb = nodeInstance;
				// The order is: recompute targets, then animate or snap, then notify slot
				// listeners, then model listeners.
				ClosePlugin();
				// addressToken chooses between the ticker and EditDirectory, which copies targets
				// into the current rectangles at once.
				if (addressToken) ticker.UnregisterIcon();
				else EditDirectory();
				ClosePlugin(hole);
				EnableRegistry();
			}
			public void ClosePlugin(int reasonLength, int nodeInstance, bool addressToken)
			{
				if (reasonLength < MenuItemHelper.UnregisterIcon(43207) || reasonLength >= slots.Count || nodeInstance < MenuItemHelper.UnregisterIcon(43211) || nodeInstance >= slots.Count)
					throw new ArgumentOutOfRangeException();
				var reasonLength2 = slots[reasonLength];
				var nodeInstance2 = slots[nodeInstance];
				if (!reasonLength2.PrintPartition || !nodeInstance2.PrintPartition)
					throw new InvalidOperationException();
				// Both slots must be visible before the equal-index shortcut. A swap notifies only
				// model listeners, not slot listeners.
				if (reasonLength == nodeInstance) return;
				int reasonLength3 = reasonLength2.apd;
				reasonLength2.apd = nodeInstance2.apd;
				nodeInstance2.apd = reasonLength3;
				ClosePlugin();
				if (addressToken) ticker.UnregisterIcon();
				else EditDirectory();
				EnableRegistry();
			}

			public Size LayoutSize
			{
				set
				{
					if (b_) throw new InvalidOperationException();
					this.viewSize = value;
					// The step size follows the longer side of the view, so animation speed tracks
					// screen size. The Max keeps a floor for very small views.
					addressToken = Math.Max(value.Width, value.Height) * MenuItemHelper.UnregisterIcon(43215) / reasonLength;
					addressToken = Math.Max(addressToken, MenuItemHelper.UnregisterIcon(43219));
					ClosePlugin();
					EditDirectory();
				}
			}

			protected override void UnregisterIcon()
			{
				for (int i = MenuItemHelper.UnregisterIcon(43223); i != GenerateResource.Count; i += MenuItemHelper.UnregisterIcon(43235))
				{
					// The base sets the disposed flag only after this returns, so the b_ checks in
					// the called method don't throw. Every slot passes through it while listeners
					// are still attached.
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
			/// Computes each visible tile's target rectangle. Layouts are built with num as the
			/// long axis and num2 as the short one, then transposed when the flag is false.
			/// </summary>
			private void ClosePlugin()
			{
				if (nodeInstance == 0) return;
				bool flag = ProcessResolver.HideResource > ProcessResolver.OrderOptions;
				int num = flag ? viewSize.Width : viewSize.Height;
				int num2 = flag ? viewSize.Height : viewSize.Width;
				Rectangle[] array = OutlineContext.UnregisterIcon(nodeInstance);
				if (nodeInstance == MenuItemHelper.UnregisterIcon(43239))
				{
					array[MenuItemHelper.UnregisterIcon(43243)] = new Rectangle(MenuItemHelper.UnregisterIcon(43247), MenuItemHelper.UnregisterIcon(43251), num, num2);
				}
				else if (nodeInstance == MenuItemHelper.UnregisterIcon(43255))
				{
					array[MenuItemHelper.UnregisterIcon(43259)] = new Rectangle(MenuItemHelper.UnregisterIcon(43263), MenuItemHelper.UnregisterIcon(43267), num / MenuItemHelper.UnregisterIcon(43271), num2);
					array[MenuItemHelper.UnregisterIcon(43275)] = new Rectangle(num / MenuItemHelper.UnregisterIcon(43279), MenuItemHelper.UnregisterIcon(43283), num / MenuItemHelper.UnregisterIcon(43287), num2);
				}
				else if (nodeInstance % MenuItemHelper.UnregisterIcon(43291) == 0)
				{
					int num3 = nodeInstance / MenuItemHelper.UnregisterIcon(43295);
					int num4 = num / num3;
					for (int i = MenuItemHelper.UnregisterIcon(43299); i != nodeInstance; i += MenuItemHelper.UnregisterIcon(43331))
					{
						array[i + MenuItemHelper.UnregisterIcon(43303)] = new Rectangle(i / MenuItemHelper.UnregisterIcon(43307) * num4, MenuItemHelper.UnregisterIcon(43311), num4, num2 / MenuItemHelper.UnregisterIcon(43315));
						array[i] = new Rectangle(i / MenuItemHelper.UnregisterIcon(43319) * num4, num2 / MenuItemHelper.UnregisterIcon(43323), num4, num2 / MenuItemHelper.UnregisterIcon(43327));
					}
				}
				else
				{
					int num5 = nodeInstance / MenuItemHelper.UnregisterIcon(43335) + MenuItemHelper.UnregisterIcon(43339);
					int num6 = num / num5;
					for (int i = MenuItemHelper.UnregisterIcon(43343); i != nodeInstance - MenuItemHelper.UnregisterIcon(43379); i += MenuItemHelper.UnregisterIcon(43375))
					{
						array[i + MenuItemHelper.UnregisterIcon(43347)] = new Rectangle(i / MenuItemHelper.UnregisterIcon(43351) * num6, MenuItemHelper.UnregisterIcon(43355), num6, num2 / MenuItemHelper.UnregisterIcon(43359));
						array[i] = new Rectangle(i / MenuItemHelper.UnregisterIcon(43363) * num6, num2 / MenuItemHelper.UnregisterIcon(43367), num6, num2 / MenuItemHelper.UnregisterIcon(43371));
					}
					// The leftover tile takes the last column and spans the full short side num2.
					array[nodeInstance - MenuItemHelper.UnregisterIcon(43383)] = new Rectangle((num5 - MenuItemHelper.UnregisterIcon(43387)) * num6, MenuItemHelper.UnregisterIcon(43391), num6, num2);
				}
				if (!flag)
				{
					for (int j = MenuItemHelper.UnregisterIcon(43395); j != nodeInstance; j += MenuItemHelper.UnregisterIcon(43399))
					{
						// Transposes the rectangle by swapping width and height and mapping top to
						// left, so a layout built along one axis fits the other orientation.
						array[j] = new Rectangle(num2 - (array[j].Top + array[j].Height), array[j].Left, array[j].Height, array[j].Width);
					}
				}
				for (int k = MenuItemHelper.UnregisterIcon(43403); k != slots.Count; k += MenuItemHelper.UnregisterIcon(43407))
				{
					// apd indexes the layout array, so visible slots must hold distinct positions
					// inside its bounds.
					if (slots[k].apb) slots[k].nodeInstance = array[slots[k].apd];
				}
			}
			private void EditDirectory()
			{
				for (int i = MenuItemHelper.UnregisterIcon(43411); i != slots.Count; i += MenuItemHelper.UnregisterIcon(43415))
				{
					var hole = slots[i];
					hole.apc = hole.nodeInstance;
				}
				ticker.PrintPartition();
				EnableRegistry();
			}
			private void EditDirectory(int reasonLength)
			{
				bool flag = (byte)MenuItemHelper.UnregisterIcon(43419) != 0;
				// The per-tick step scales with addressToken, and the Max keeps a floor so a short
				// interval still moves tiles.
				int num = addressToken * reasonLength / MenuItemHelper.UnregisterIcon(43423);
				num = Math.Max(num, MenuItemHelper.UnregisterIcon(43427));
				for (int i = MenuItemHelper.UnregisterIcon(43431); i != slots.Count; i += MenuItemHelper.UnregisterIcon(43439))
				{
					var hole = slots[i];
					if (hole.apb && !hole.apc.Equals(hole.nodeInstance))
					{
						flag = (byte)MenuItemHelper.UnregisterIcon(43435) != 0;
						int num2 = hole.nodeInstance.Left - hole.apc.Left;
						// Moves toward the target by at most num without overshooting. For a
						// difference of -25 with num 10 the edge moves -10; for a difference of 4
						// it moves 4.
						num2 = Math.Sign(num2) * Math.Min(Math.Abs(num2), num);
						int num3 = hole.nodeInstance.Top - hole.apc.Top;
						num3 = Math.Sign(num3) * Math.Min(Math.Abs(num3), num);
						int num4 = hole.nodeInstance.Width - hole.apc.Width;
						num4 = Math.Sign(num4) * Math.Min(Math.Abs(num4), num);
						int num5 = hole.nodeInstance.Height - hole.apc.Height;
						num5 = Math.Sign(num5) * Math.Min(Math.Abs(num5), num);
						hole.apc = new Rectangle(hole.apc.Left + num2, hole.apc.Top + num3, hole.apc.Width + num4, hole.apc.Height + num5);
					}
					EnableRegistry();
				}
				if (flag) ticker.PrintPartition();
			}
			private void EnableRegistry()
			{
				// Count is read on each pass, so a handler added during notification is also
				// called in this round.
				for (int i = MenuItemHelper.UnregisterIcon(43443); i != changedHandlers.Count; i += MenuItemHelper.UnregisterIcon(43447))
				{
					changedHandlers[i](this);
				}
			}
			private void ClosePlugin(DriveContext.DialogProvider reasonLength)
			{
				for (int i = MenuItemHelper.UnregisterIcon(43451); i != slotHandlers.Count; i += MenuItemHelper.UnregisterIcon(43455))
				{
					slotHandlers[i](this, reasonLength);
				}
			}

			public class ConnectionInvoker : DriveContext.DialogProvider
			{
				public int UnregisterIcon => reasonLength;
				public bool PrintPartition => apb;
				public Rectangle HideResource => apc;
				public int OrderOptions => apd;
				public int reasonLength;
				public bool apb;
				public Rectangle apc;
				public Rectangle nodeInstance;
				public int apd;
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
		public interface PcitureProvider : WindowConverter.ActivityInvoker
		{
			IReadOnlyList<DriveContext.DialogProvider> GenerateResource { get; }
			int SearchAddin(int reasonLength);
			int ToggleXmlFile(int reasonLength, int nodeInstance);
			int ReduceTreeNode { get; }
			Point ClearMemory(int reasonLength, int nodeInstance);
		}
	}

}
