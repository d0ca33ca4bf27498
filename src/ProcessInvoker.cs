/*
 * Implements a scrollable strip of slots on Android, split into a model, a gesture controller and
 * a view. ControlHelper keeps the slots in list order and lays them out one after another along a
 * single axis, which is horizontal when the viewport is wider than tall. It clamps the scroll
 * offset, runs removal and scroll animations from one timer, and notifies the contents-changed,
 * slot-ready and slot-discarded handlers registered with it. TreeNodeList turns touch input into
 * scrolling, flings, swipes, taps, double taps and drags on that model, and registers itself as
 * the DockingPaneToken service. View forwards MotionEvents and GestureDetector callbacks to that
 * service, keeps one scaled bitmap per slot id, and draws each bitmap at its slot's on-screen
 * bounds.
 */
using Android.Graphics;
using Android.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace jaldezo
{
	/// <summary>
	/// Groups the strip model, its controller, its Android view, and the enum and interfaces they
	/// use to talk to each other.
	/// </summary>
	public class ProcessInvoker
	{
		/// <summary>
		/// Strip model. Slot layout, scroll clamping and the animation tick all rebuild slot
		/// rectangles from the current fields, so every state change ends in a relayout or a
		/// re-clamp. Handler registration, adding a slot and changing a slot throw
		/// InvalidOperationException while the inherited b_ flag is set.
		/// </summary>
		public sealed class ControlHelper : WindowConverter.DialogSite, ProcessInvoker.XmlFileProvider, WindowConverter.ActivityInvoker
		{
			/// <summary>
			/// Copied into every slot scope's RebuildPartition, both when a slot is added and
			/// whenever this value changes.
			/// </summary>
			private int addressToken;
			/// <summary>
			/// Recomputed only in EditDirectory(Size). When true, slots run along X and scrolling
			/// uses widths; otherwise they run along Y and scrolling uses heights.
			/// </summary>
			private bool isHorizontal;
			/// <summary>
			/// List order is layout order: each slot's position is the sum of the lengths of the
			/// slots before it.
			/// </summary>
			private List<ControlHelper.AssistantInfo> slots;
			private Size viewportSize;
			/// <summary>
			/// Length along the main axis is the total of all slot lengths. The cross size is
			/// copied from the viewport.
			/// </summary>
			private Size contentSize;
			/// <summary>
			/// Always holds a value already clamped by EnableRegistry(int), so it can differ from
			/// what a caller assigned through JoinControl.
			/// </summary>
			private int scrollOffset;
			/// <summary>
			/// Drives CloneWindow(int) with the elapsed time. It is started only when not already
			/// active, and PrintPartition is called on it once no removal and no scroll remain.
			/// </summary>
			private NetworkLoader animationTimer;
			/// <summary>
			/// Cleared at the start of each removal pass in the tick and set again while some
			/// counted-down slot still has time left, so the timer keeps running until every such
			/// slot has been removed.
			/// </summary>
			private bool isRemoving;
			private int scrollRate;
			/// <summary>
			/// Distance still to travel for the current animated scroll; its sign gives the
			/// direction. Zero means no scroll is running.
			/// </summary>
			private int remainingScroll;
			private int nextSlotId;
			private List<ControlHelper.EmulatorService> contentsChangedHandlers;
			private List<ControlHelper.FormContext> slotDiscardedHandlers;
			private List<ControlHelper.FormContext> slotReadyHandlers;
			public delegate void EmulatorService(ProcessInvoker.XmlFileProvider model);
			public delegate void FormContext(ProcessInvoker.XmlFileProvider model, ProcessInvoker.DirectoryAttribute slot);
			/// <summary>
			/// Creates empty handler lists and a timer whose tick is CloneWindow(int). Orientation
			/// starts from a constant and is replaced by the first ViewportSize change.
			/// </summary>
			public ControlHelper(int reasonLength, ContextInvoker nodeInstance) : base(reasonLength, nodeInstance)
			{
				this.isHorizontal = MenuItemHelper.UnregisterIcon(44627) != 0;
				this.slots = new List<ControlHelper.AssistantInfo>();
				this.contentsChangedHandlers = new List<ControlHelper.EmulatorService>();
				this.slotDiscardedHandlers = new List<ControlHelper.FormContext>();
				this.slotReadyHandlers = new List<ControlHelper.FormContext>();
				this.animationTimer = new NetworkLoader(MenuItemHelper.UnregisterIcon(44631), new NetworkLoader.AddinProvider(this.CloneWindow));
			}
			/// <summary>
			/// Starting value of every slot's removalTime and the divisor that turns the time left
			/// into a length fraction during layout.
			/// </summary>
			private static readonly int removalDuration = MenuItemHelper.UnregisterIcon(44635);
			/// <summary>
			/// Divisor in ScrollBy that turns a distance into a per-tick rate.
			/// </summary>
			private static readonly int nodeInstance = MenuItemHelper.UnregisterIcon(44639);
			/// <summary>
			/// Handlers run in registration order. The same delegate added twice is invoked twice,
			/// and null is rejected.
			/// </summary>
			public void ClosePlugin(ControlHelper.EmulatorService contentsChangedHandler)
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				if (contentsChangedHandler == null)
				{
					throw new ArgumentNullException();
				}
				this.contentsChangedHandlers.Add(contentsChangedHandler);
			}
			public void ClosePlugin(ControlHelper.FormContext discardedHandler)
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				if (discardedHandler == null)
				{
					throw new ArgumentNullException();
				}
				this.slotDiscardedHandlers.Add(discardedHandler);
			}
			/// <summary>
			/// Handlers are called from ClosePlugin(ViewTable) when a slot's content becomes
			/// available, before the contents-changed handlers run.
			/// </summary>
			public void EditDirectory(ControlHelper.FormContext readyHandler)
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				if (readyHandler == null)
				{
					throw new ArgumentNullException();
				}
				this.slotReadyHandlers.Add(readyHandler);
			}
			/// <summary>
			/// Returns the live list behind a read-only interface, so callers see later adds and
			/// removals without calling again.
			/// </summary>
			public IReadOnlyList<ProcessInvoker.DirectoryAttribute> GenerateResource
			{
				get
				{
					return this.slots;
				}
			}
			/// <summary>
			/// A change is pushed to every slot through EditDirectory(int), which first discards
			/// any content that is ready. Assigning the current value does nothing.
			/// </summary>
			public int RebuildPartition
			{
				get
				{
					return this.addressToken;
				}
				set
				{
					if (value != this.addressToken)
					{
						this.EditDirectory(value);
					}
				}
			}
			/// <summary>
			/// A new size recomputes the orientation and relays out all slots. Assigning an equal
			/// size does nothing.
			/// </summary>
			public Size ViewportSize
			{
				get
				{
					return this.viewportSize;
				}
				set
				{
					if (!value.Equals(this.viewportSize))
					{
						this.EditDirectory(value);
					}
				}
			}
			/// <summary>
			/// Assigning a value goes through the clamp, so reading it back can return a different
			/// number.
			/// </summary>
			public int JoinControl
			{
				get
				{
					return this.scrollOffset;
				}
				set
				{
					if (value != this.scrollOffset)
					{
						this.EnableRegistry(value);
					}
				}
			}
			public bool IsHorizontal
			{
				get
				{
					return this.isHorizontal;
				}
			}
			/// <summary>
			/// Adds a slot at the end of the list. Its scope gets the next id from ClosePlugin(),
			/// and ClosePlugin(ViewTable) is registered as the scope's callback, so slot-ready
			/// handlers fire later when content arrives. The new slot's state is the enum default,
			/// which is the first ConfigResolver member. The slot is appended before the relayout
			/// so that it receives layout bounds.
			/// </summary>
			public ProcessInvoker.DirectoryAttribute ClosePlugin(int reasonLength)
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				ControlHelper.AssistantInfo slot = new ControlHelper.AssistantInfo();
				slot.scope = new MethodQueue.ToolbarScope(this.ClosePlugin(), base.ClosePlugin);
				slot.scope.ClosePlugin(new MethodQueue.ToolbarScope.PackageConverter(this.ClosePlugin));
				slot.scope.ReduceSelection = reasonLength;
				slot.scope.RebuildPartition = this.addressToken;
				this.slots.Add(slot);
				this.EditDirectory();
				return slot;
			}
			/// <summary>
			/// An unknown id or an unchanged value returns without effect. Otherwise any ready
			/// content of the slot is discarded first, notifying the discarded handlers, because it
			/// belongs to the old value.
			/// </summary>
			public void ClosePlugin(int slotId, int nodeInstance)
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				int index = this.IndexOfSlot(slotId);
				if (index == MenuItemHelper.UnregisterIcon(44399))
				{
					return;
				}
				ControlHelper.AssistantInfo slot = this.slots[index];
				if (slot.scope.ReduceSelection == nodeInstance)
				{
					return;
				}
				this.ReduceAspect(index);
				slot.scope.ReduceSelection = nodeInstance;
				this.EnableRegistry();
			}
			public void ClosePlugin(int targetSlotId, ProcessInvoker.ConfigResolver newState)
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				int index = this.IndexOfSlot(targetSlotId);
				if (index == MenuItemHelper.UnregisterIcon(44403))
				{
					return;
				}
				ControlHelper.AssistantInfo slot = this.slots[index];
				if (slot.state == newState || (int)slot.state == MenuItemHelper.UnregisterIcon(44407))
				{
					return;
				}
				slot.state = newState;
				if ((int)newState == MenuItemHelper.UnregisterIcon(44411))
				{
					this.isRemoving = (MenuItemHelper.UnregisterIcon(44415) != 0);
					if (!this.animationTimer.IsActive)
					{
						this.animationTimer.UnregisterIcon();
						return;
					}
				}
				else
				{
					this.CloneWindow();
				}
			}
			/// <summary>
			/// Replaces any pending scroll rather than adding to it. The rate is proportional to
			/// the distance. When integer division makes it zero, as it does for small distances, a
			/// rate of plus or minus one is used so the tick still makes progress.
			/// </summary>
			public void ScrollBy(int distance)
			{
				if (distance == 0)
				{
					return;
				}
				this.remainingScroll = distance;
				this.scrollRate = distance * MenuItemHelper.UnregisterIcon(44419) / ControlHelper.nodeInstance;
				if (this.scrollRate == 0)
				{
					this.scrollRate = Math.Sign(distance);
				}
				if (!this.animationTimer.IsActive)
				{
					this.animationTimer.UnregisterIcon();
				}
			}
			/// <summary>
			/// Hit test on the scrolled on-screen bounds, not on the layout bounds. Returns the
			/// first slot in list order that contains the point, or null.
			/// </summary>
			public ProcessInvoker.DirectoryAttribute ToggleXmlFile(System.Drawing.Point point)
			{
				int index = MenuItemHelper.UnregisterIcon(44423);
				while (index != this.slots.Count)
				{
					ControlHelper.AssistantInfo slot = this.slots[index];
					if (slot.bounds.Contains(point))
					{
						return slot;
					}
					index += MenuItemHelper.UnregisterIcon(44427);
				}
				return null;
			}
			/// <summary>
			/// Teardown. Ready content is discarded while the handler lists are still filled, so
			/// discarded and contents-changed handlers still hear about it. Then the scopes are
			/// disposed, the timer is stopped and the handlers are dropped.
			/// </summary>
			protected override void UnregisterIcon()
			{
				this.ReduceAspect();
				int index = MenuItemHelper.UnregisterIcon(44431);
				while (index != this.slots.Count)
				{
					this.slots[index].scope.Dispose();
					index += MenuItemHelper.UnregisterIcon(44435);
				}
				this.slots.Clear();
				this.animationTimer.PrintPartition();
				this.slotDiscardedHandlers.Clear();
				this.slotReadyHandlers.Clear();
				this.contentsChangedHandlers.Clear();
			}
			protected override void PrintPartition()
			{
				this.EnableRegistry();
			}
			protected override void HideResource()
			{
				this.EnableRegistry();
			}
			/// <summary>
			/// Discards the content of every ready slot before the new token is written into the
			/// scopes, then lets the inherited EnableRegistry() react.
			/// </summary>
			private void EditDirectory(int reasonLength)
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				this.ReduceAspect();
				this.addressToken = reasonLength;
				int index = MenuItemHelper.UnregisterIcon(44439);
				while (index != this.slots.Count)
				{
					this.slots[index].scope.RebuildPartition = this.addressToken;
					index += MenuItemHelper.UnregisterIcon(44443);
				}
				this.EnableRegistry();
			}
			/// <summary>
			/// Width greater than height means horizontal, so a square viewport lays out
			/// vertically.
			/// </summary>
			private void EditDirectory(Size size)
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				this.isHorizontal = (size.Width > size.Height);
				this.viewportSize = size;
				this.EditDirectory();
			}
			/// <summary>
			/// Layout pass. Each slot is as long as the viewport's cross length, so a full-size
			/// slot is square. For example, a vertical 200 by 600 viewport with three full slots
			/// starting at position p places them at p, p+200 and p+400, and the content length
			/// becomes p+600. The current offset is then re-clamped against the new content size.
			/// </summary>
			private void EditDirectory()
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				int crossLength = this.isHorizontal ? this.viewportSize.Height : this.viewportSize.Width;
				int position = MenuItemHelper.UnregisterIcon(44447);
				int index = MenuItemHelper.UnregisterIcon(44451);
				while (index != this.slots.Count)
				{
					ControlHelper.AssistantInfo slot = this.slots[index];
					// For a slot whose removalTime is being counted down, its length shrinks in
					// step with that time, because removalTime starts at
					// ControlHelper.removalDuration. A cross length of 100 with half the time left
					// gives 50. Math.Max keeps a floor under the length.
					int length = (int)slot.state == MenuItemHelper.UnregisterIcon(44455) ? crossLength * slot.removalTime / ControlHelper.removalDuration : crossLength;
					length = Math.Max(MenuItemHelper.UnregisterIcon(44459), length);
					// The same rectangle with the axes swapped: position and length go on the main
					// axis, and the cross length fills the other axis.
					slot.layoutBounds = (this.isHorizontal ? new Rectangle(position, MenuItemHelper.UnregisterIcon(44467), length, crossLength) : new Rectangle(MenuItemHelper.UnregisterIcon(44463), position, crossLength, length));
					position += length;
					index += MenuItemHelper.UnregisterIcon(44471);
				}
				this.contentSize = (this.isHorizontal ? new Size(position, this.viewportSize.Height) : new Size(this.viewportSize.Width, position));
				this.EnableRegistry(this.scrollOffset);
			}
			/// <summary>
			/// Clamps the offset, then shifts every slot by viewLength / constant minus the offset.
			/// As a result, the content coordinate equal to the offset appears at viewLength /
			/// constant on screen. When the content is longer than the view, the Min bound is
			/// applied before the Max bound, so the lower bound wins if the two cross. When the
			/// content fits, the requested offset is ignored and replaced by a value derived from
			/// the content length.
			/// </summary>
			private void EnableRegistry(int offset)
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				int contentLength = this.isHorizontal ? this.contentSize.Width : this.contentSize.Height;
				int viewLength = this.isHorizontal ? this.viewportSize.Width : this.viewportSize.Height;
				if (viewLength < contentLength)
				{
					offset = Math.Min(offset, contentLength - viewLength / MenuItemHelper.UnregisterIcon(44475));
					offset = Math.Max(offset, viewLength / MenuItemHelper.UnregisterIcon(44479));
				}
				else
				{
					offset = contentLength / MenuItemHelper.UnregisterIcon(44483);
				}
				this.scrollOffset = offset;
				int index = MenuItemHelper.UnregisterIcon(44487);
				while (index != this.slots.Count)
				{
					ControlHelper.AssistantInfo slot = this.slots[index];
					// Bounds start from the layout rectangle and move only along the main axis.
					// The cross coordinate and the size are kept.
					slot.bounds = slot.layoutBounds;
					slot.bounds = (this.isHorizontal ? new Rectangle(slot.layoutBounds.Left + viewLength / MenuItemHelper.UnregisterIcon(44495) - this.scrollOffset, slot.layoutBounds.Top, slot.layoutBounds.Width, slot.layoutBounds.Height) : new Rectangle(slot.layoutBounds.Left, slot.layoutBounds.Top + viewLength / MenuItemHelper.UnregisterIcon(44491) - this.scrollOffset, slot.layoutBounds.Width, slot.layoutBounds.Height));
					index += MenuItemHelper.UnregisterIcon(44499);
				}
				this.EnableRegistry();
			}
			/// <summary>
			/// Content is discarded only for a ready slot: discarded handlers run first, then the
			/// ready flag is reset from a constant.
			/// </summary>
			private void ReduceAspect(int slotIndex)
			{
				ControlHelper.AssistantInfo slot = this.slots[slotIndex];
				if (slot.isReady)
				{
					this.EditDirectory(slot);
					slot.isReady = (MenuItemHelper.UnregisterIcon(44523) != 0);
				}
			}
			/// <summary>
			/// Discards every slot's content, then notifies the contents-changed handlers once for
			/// the whole batch.
			/// </summary>
			private void ReduceAspect()
			{
				int index = MenuItemHelper.UnregisterIcon(44527);
				while (index != this.slots.Count)
				{
					this.ReduceAspect(index);
					index += MenuItemHelper.UnregisterIcon(44531);
				}
				this.CloneWindow();
			}
			/// <summary>
			/// Scope callback. It acts only when the source has content with a non-null
			/// UnregisterIcon. Handlers are notified in a fixed order: slot-ready handlers, then
			/// contents-changed handlers. Only after that is the slot marked ready and the scope's
			/// EnableRegistry called.
			/// </summary>
			private void ClosePlugin(MethodQueue.ViewTable source)
			{
				if (source.RemoveMemory != null)
				{
					if ((object)source.RemoveMemory.UnregisterIcon != null)
					{
						int index = this.IndexOfSlot(source.ResolveClient);
						ControlHelper.AssistantInfo slot = this.slots[index];
						this.ClosePlugin(slot);
						this.CloneWindow();
						slot.isReady = (MenuItemHelper.UnregisterIcon(44535) != 0);
						slot.scope.EnableRegistry();
					}
				}
			}
			private void CloneWindow()
			{
				int index = MenuItemHelper.UnregisterIcon(44539);
				while (index != this.contentsChangedHandlers.Count)
				{
					this.contentsChangedHandlers[index](this);
					index += MenuItemHelper.UnregisterIcon(44543);
				}
			}
			private void ClosePlugin(ControlHelper.AssistantInfo readySlot)
			{
				int index = MenuItemHelper.UnregisterIcon(44547);
				while (index != this.slotReadyHandlers.Count)
				{
					this.slotReadyHandlers[index](this, readySlot);
					index += MenuItemHelper.UnregisterIcon(44551);
				}
			}
			private void EditDirectory(ControlHelper.AssistantInfo discardedSlot)
			{
				int index = MenuItemHelper.UnregisterIcon(44555);
				while (index != this.slotDiscardedHandlers.Count)
				{
					this.slotDiscardedHandlers[index](this, discardedSlot);
					index += MenuItemHelper.UnregisterIcon(44559);
				}
			}
			private int ClosePlugin()
			{
				int id = this.nextSlotId;
				if (this.nextSlotId != MenuItemHelper.UnregisterIcon(44563))
				{
					this.nextSlotId = this.nextSlotId + MenuItemHelper.UnregisterIcon(44567);
				}
				else
				{
					this.nextSlotId = MenuItemHelper.UnregisterIcon(44571);
				}
				return id;
			}
			/// <summary>
			/// Linear search on each scope's ResolveClient. When no slot matches, it returns a
			/// constant; callers compare against a constant before indexing.
			/// </summary>
			private int IndexOfSlot(int wantedSlotId)
			{
				int index = MenuItemHelper.UnregisterIcon(44575);
				while (index != this.slots.Count)
				{
					if (this.slots[index].scope.ResolveClient == wantedSlotId)
					{
						return index;
					}
					index += MenuItemHelper.UnregisterIcon(44579);
				}
				return MenuItemHelper.UnregisterIcon(44583);
			}
			/// <summary>
			/// Timer tick, with the time elapsed since the previous tick. The removal pass runs
			/// first and relays out, then the scroll step is applied. The timer stops only when
			/// neither animation has work left.
			/// </summary>
			private void CloneWindow(int elapsedMs)
			{
				if (this.isRemoving)
				{
					this.isRemoving = (MenuItemHelper.UnregisterIcon(44587) != 0);
					int index = MenuItemHelper.UnregisterIcon(44591);
					while (index != this.slots.Count)
					{
						ControlHelper.AssistantInfo slot = this.slots[index];
						if ((int)slot.state == MenuItemHelper.UnregisterIcon(44595))
						{
							slot.removalTime -= elapsedMs;
							if (slot.removalTime <= MenuItemHelper.UnregisterIcon(44599))
							{
								this.ReduceAspect(index);
								slot.scope.Dispose();
								int removedIndex = index;
								// RemoveAt shifts every later slot down one place, so the index is
								// adjusted before the increment at the end of the loop, so the
								// slot that moves into this position is examined too.
								index = removedIndex - MenuItemHelper.UnregisterIcon(44603);
								this.slots.RemoveAt(removedIndex);
							}
							else
							{
								this.isRemoving = (MenuItemHelper.UnregisterIcon(44607) != 0);
							}
						}
						index += MenuItemHelper.UnregisterIcon(44611);
					}
					this.EditDirectory();
				}
				if (this.remainingScroll != 0)
				{
					// Each tick moves by a share of scrollRate scaled by elapsed time. If that rounds
					// to zero, one unit in the direction of travel is used so the scroll still
					// finishes. If the step would pass the target, the remainder is used instead:
					// with 5 left and a step of 8, the step becomes 5 and both counters are
					// zeroed.
					int step = this.scrollRate * elapsedMs / MenuItemHelper.UnregisterIcon(44615);
					if (step == 0)
					{
						step = Math.Sign(this.remainingScroll);
					}
					if (Math.Abs(step) < Math.Abs(this.remainingScroll))
					{
						this.remainingScroll -= step;
					}
					else
					{
						step = this.remainingScroll;
						this.remainingScroll = MenuItemHelper.UnregisterIcon(44619);
						this.scrollRate = MenuItemHelper.UnregisterIcon(44623);
					}
					this.EnableRegistry(this.scrollOffset + step);
				}
				// Also reached after a tick that only finished a scroll. A scroll started by
				// ScrollBy while a removal is running keeps the timer alive.
				if (!this.isRemoving && this.remainingScroll == 0)
				{
					this.animationTimer.PrintPartition();
				}
			}
			/// <summary>
			/// Per-slot record. ControlHelper writes its public fields directly, while consumers
			/// see only the read-only DirectoryAttribute properties.
			/// </summary>
			private class AssistantInfo : ProcessInvoker.DirectoryAttribute
			{
				public int UnregisterIcon
				{
					get
					{
						return this.PrintPartition.ResolveClient;
					}
				}
				public MethodQueue.ViewTable PrintPartition
				{
					get
					{
						return this.scope;
					}
				}
				public Rectangle HideResource
				{
					get
					{
						return this.bounds;
					}
				}
				public ProcessInvoker.ConfigResolver OrderOptions
				{
					get
					{
						return this.state;
					}
				}
				public MethodQueue.ToolbarScope scope;
				public Rectangle bounds;
				public ProcessInvoker.ConfigResolver state;
				/// <summary>
				/// Unscrolled rectangle from the layout pass; bounds is this rectangle shifted by
				/// the scroll.
				/// </summary>
				public Rectangle layoutBounds;
				public bool isReady;
				public int removalTime = ControlHelper.removalDuration;
			}
		}
		/// <summary>
		/// Controller between the view's input and the strip model held in base.ResolveSolution. It
		/// exposes the DockingPaneToken calls and forwards gestures as scrolls or as handler calls
		/// for the slot under the pointer.
		/// </summary>
		public sealed class TreeNodeList : WindowConverter.LineService<ControlHelper, WindowConverter.QueueType>, ProcessInvoker.DockingPaneToken
		{
			/// <summary>
			/// Set in ListDeployment. Until then it is zero, so any nonzero velocity counts as a
			/// fling.
			/// </summary>
			private int flingThreshold;
			private ProcessInvoker.TreeNodeList.SelectionStack onSlotSwiped;
			private ProcessInvoker.TreeNodeList.SelectionStack onSlotTapped;
			private ProcessInvoker.TreeNodeList.SelectionStack onSlotDoubleTapped;
			private ProcessInvoker.TreeNodeList.Function onDragStart;
			private ProcessInvoker.TreeNodeList.OutlineDesigner onDragMove;
			private ProcessInvoker.TreeNodeList.OutlineDesigner onDragEnd;
			/// <summary>
			/// True from a successful drag start until the next up event. While set, moves go to
			/// onDragMove and scroll deltas are ignored.
			/// </summary>
			private bool isDragging;
			public delegate bool Function(ProcessInvoker.XmlFileProvider model, ProcessInvoker.DirectoryAttribute slot);
			public delegate void OutlineDesigner(int rawX, int rawY);
			public delegate void SelectionStack(ProcessInvoker.XmlFileProvider model, ProcessInvoker.DirectoryAttribute slot);
			private static readonly int flingThresholdScale = MenuItemHelper.UnregisterIcon(44679);
			private static readonly float scrollFraction = MenuItemHelper.arh(44683);
			private static int flingDominanceFactor = MenuItemHelper.UnregisterIcon(44687);
			public TreeNodeList(ControlHelper stripModel, WindowConverter.QueueType stripView) : base(stripModel, stripView)
			{
			}
			/// <summary>
			/// Replaces every handler at once, and any of them may be null. Each call site checks
			/// for null before invoking.
			/// </summary>
			public void ResolveSolution(ProcessInvoker.TreeNodeList.SelectionStack swipeHandler, ProcessInvoker.TreeNodeList.SelectionStack tapHandler, ProcessInvoker.TreeNodeList.SelectionStack doubleTapHandler, ProcessInvoker.TreeNodeList.Function dragStartHandler, ProcessInvoker.TreeNodeList.OutlineDesigner dragMoveHandler, ProcessInvoker.TreeNodeList.OutlineDesigner dragEndHandler)
			{
				this.onSlotSwiped = swipeHandler;
				this.onSlotTapped = tapHandler;
				this.onSlotDoubleTapped = doubleTapHandler;
				this.onDragStart = dragStartHandler;
				this.onDragMove = dragMoveHandler;
				this.onDragEnd = dragEndHandler;
			}
			/// <summary>
			/// Pushed through the model's ViewportSize, so an unchanged size causes no relayout.
			/// </summary>
			public void AllocateResource(int width, int height)
			{
				base.ResolveSolution.ViewportSize = new Size(width, height);
			}
			/// <summary>
			/// The view calls this when it becomes shown and calls PrintPartition when it is
			/// hidden.
			/// </summary>
			public void UnregisterIcon()
			{
				base.ResolveSolution.EditDirectory();
			}
			public void PrintPartition()
			{
				base.ResolveSolution.EnableRegistry();
			}
			public void DeployXmlFile(int reasonLength, int nodeInstance, int screenX, int screenY)
			{
			}
			/// <summary>
			/// Move event with local coordinates first and raw coordinates second. A drag can start
			/// only once the pointer has left the viewport. The local point is then clamped back to
			/// the viewport edges and hit-tested, and onDragStart's return value decides whether
			/// dragging begins.
			/// </summary>
			public void ListMenu(int reasonLength, int nodeInstance, int addressToken, int timerMap)
			{
				if (this.isDragging)
				{
					if (this.onDragMove != null)
					{
						this.onDragMove(addressToken, timerMap);
					}
					return;
				}
				if (reasonLength >= MenuItemHelper.UnregisterIcon(44643) && reasonLength < base.ResolveSolution.ViewportSize.Width && nodeInstance >= MenuItemHelper.UnregisterIcon(44647) && nodeInstance < base.ResolveSolution.ViewportSize.Height)
				{
					return;
				}
				System.Drawing.Point point = default(System.Drawing.Point);
				NetworkResolver.UnregisterIcon(ref point);
				point.X = ((reasonLength >= MenuItemHelper.UnregisterIcon(44651)) ? ((reasonLength < base.ResolveSolution.ViewportSize.Width) ? reasonLength : (base.ResolveSolution.ViewportSize.Width - MenuItemHelper.UnregisterIcon(44655))) : MenuItemHelper.UnregisterIcon(44659));
				point.Y = ((nodeInstance >= MenuItemHelper.UnregisterIcon(44663)) ? ((nodeInstance < base.ResolveSolution.ViewportSize.Height) ? nodeInstance : (base.ResolveSolution.ViewportSize.Height - MenuItemHelper.UnregisterIcon(44667))) : MenuItemHelper.UnregisterIcon(44671));
				ProcessInvoker.DirectoryAttribute slot = base.ResolveSolution.ToggleXmlFile(point);
				if (slot != null && this.onDragStart != null)
				{
					this.isDragging = this.onDragStart(base.ResolveSolution, slot);
				}
			}
			/// <summary>
			/// Up event. It ends a drag in progress and passes the raw coordinates to onDragEnd.
			/// </summary>
			public void FormatReference(int reasonLength, int nodeInstance, int addressToken, int timerMap)
			{
				if (this.isDragging)
				{
					if (this.onDragEnd != null)
					{
						this.onDragEnd(addressToken, timerMap);
					}
					this.isDragging = (MenuItemHelper.UnregisterIcon(44675) != 0);
				}
			}
			/// <summary>
			/// GestureDetector reports scroll distance as the previous position minus the current
			/// one. Adding it to the offset therefore moves the content with the finger, and the
			/// model's clamp limits the result.
			/// </summary>
			public void RemoveActivity(int deltaX, int deltaY)
			{
				if (this.isDragging)
				{
					return;
				}
				if (base.ResolveSolution.IsHorizontal)
				{
					base.ResolveSolution.JoinControl += deltaX;
					return;
				}
				base.ResolveSolution.JoinControl += deltaY;
			}
			/// <summary>
			/// Along-axis and across-axis checks run separately. A fast fling along the axis
			/// scrolls by scrollFraction of the view length, opposite to the velocity's sign. For
			/// example, with a horizontal strip 1000 wide and velocityX -3000, ScrollBy receives
			/// plus (int)(scrollFraction * 1000). A dominant fling across the axis calls the swipe
			/// handler for the slot under the fling's start point.
			/// </summary>
			public void RebuildOptions(int startX, int startY, int velocityX, int velocityY)
			{
				int alongVelocity = base.ResolveSolution.IsHorizontal ? velocityX : velocityY;
				int acrossVelocity = base.ResolveSolution.IsHorizontal ? velocityY : velocityX;
				if (Math.Abs(alongVelocity) > this.flingThreshold)
				{
					if (Math.Abs(alongVelocity) > Math.Abs(acrossVelocity) * ProcessInvoker.TreeNodeList.flingDominanceFactor)
					{
						int viewLength = base.ResolveSolution.IsHorizontal ? base.ResolveSolution.ViewportSize.Width : base.ResolveSolution.ViewportSize.Height;
						base.ResolveSolution.ScrollBy(-(int)(ProcessInvoker.TreeNodeList.scrollFraction * (float)viewLength) * Math.Sign(alongVelocity));
					}
				}
				if (Math.Abs(acrossVelocity) > this.flingThreshold)
				{
					if (Math.Abs(acrossVelocity) > Math.Abs(alongVelocity) * ProcessInvoker.TreeNodeList.flingDominanceFactor && this.onSlotSwiped != null)
					{
						ProcessInvoker.DirectoryAttribute slot = base.ResolveSolution.ToggleXmlFile(new System.Drawing.Point(startX, startY));
						if (slot != null)
						{
							this.onSlotSwiped(base.ResolveSolution, slot);
						}
					}
				}
			}
			public void PublishTextFile(int x, int y)
			{
				ProcessInvoker.DirectoryAttribute slot = base.ResolveSolution.ToggleXmlFile(new System.Drawing.Point(x, y));
				if (slot != null)
				{
					if (this.onSlotTapped != null)
					{
						this.onSlotTapped(base.ResolveSolution, slot);
					}
				}
			}
			public void CloseCondition(int reasonLength, int nodeInstance)
			{
				ProcessInvoker.DirectoryAttribute slot = base.ResolveSolution.ToggleXmlFile(new System.Drawing.Point(reasonLength, nodeInstance));
				if (slot != null)
				{
					if (this.onSlotDoubleTapped != null)
					{
						this.onSlotDoubleTapped(base.ResolveSolution, slot);
					}
				}
			}
			/// <summary>
			/// Threshold scales with the smaller of the two ProcessResolver values.
			/// </summary>
			protected override void ListDeployment()
			{
				this.flingThreshold = ProcessInvoker.TreeNodeList.flingThresholdScale * Math.Min(ProcessResolver.UnregisterIcon, ProcessResolver.PrintPartition);
			}
			/// <summary>
			/// Registers itself so that the view's CopyNetwork&lt;DockingPaneToken&gt;() lookups
			/// find this controller.
			/// </summary>
			protected override void SaveStub()
			{
				base.AddService<ProcessInvoker.DockingPaneToken>(this);
			}
			protected override void EditPartition()
			{
				this.onSlotSwiped = null;
				this.onSlotTapped = null;
				this.onSlotDoubleTapped = null;
				this.onDragStart = null;
				this.onDragMove = null;
				this.onDragEnd = null;
			}
		}
		/// <summary>
		/// Android view. It forwards raw touch events and GestureDetector callbacks to the attached
		/// controller, and its handler-shaped methods keep a bitmap cache and invalidate the view
		/// when the model changes.
		/// </summary>
		public sealed class View : Android.Views.View, WindowConverter.QueueType, GestureDetector.IOnGestureListener, GestureDetector.IOnDoubleTapListener
		{
			private int bitmapSize;
			private GestureDetector gestureDetector;
			private ProcessInvoker.XmlFileProvider model;
			private WindowConverter.NetworkSet control;
			/// <summary>
			/// Keyed by slot id. OnSlotReady adds entries and OnSlotDiscarded removes them, and
			/// OnDraw skips slots that have no entry.
			/// </summary>
			private Dictionary<int, Android.Graphics.Bitmap> bitmaps = new Dictionary<int, Android.Graphics.Bitmap>();
			private Paint normalBitmapPaint = new Paint();
			private Paint fadedBitmapPaint = new Paint();
			private Paint maximizedStrokePaint = new Paint();
			private Paint blackStrokePaint = new Paint();
			/// <summary>
			/// saturationMatrix and colorMatrix refer to the same object, so the PostConcat also
			/// changes the matrix used by the faded paint's filter.
			/// </summary>
			public View(Android.Content.Context ctx, int bitmapSize) : base(ctx)
			{
				this.bitmapSize = bitmapSize;
				this.gestureDetector = new GestureDetector((GestureDetector.IOnGestureListener)this);
				ColorMatrix saturationMatrix = new ColorMatrix();
				saturationMatrix.SetSaturation(MenuItemHelper.arh(44791));
				ColorMatrix colorMatrix = saturationMatrix;
				float[] array = GroupResolver.UnregisterIcon(MenuItemHelper.UnregisterIcon(44795));
				MenuItemHelper.UnregisterIcon(array, 44799);
				colorMatrix.PostConcat(new ColorMatrix(array));
				this.fadedBitmapPaint.SetColorFilter(new ColorMatrixColorFilter(saturationMatrix));
				this.maximizedStrokePaint.Color = ctx.Resources.GetColor(MenuItemHelper.UnregisterIcon(44880));
				this.maximizedStrokePaint.SetStyle(Paint.Style.Stroke);
				this.blackStrokePaint.SetStyle(Paint.Style.Stroke);
				this.blackStrokePaint.Color = Android.Graphics.Color.Black;
			}
			/// <summary>
			/// Requires a non-null control that provides DockingPaneToken, and allows only one
			/// attached control at a time. The current size is sent immediately, and the shown
			/// notification is sent too if the view is already on screen.
			/// </summary>
			public void AttachControl(WindowConverter.NetworkSet control)
			{
				if (control == null)
				{
					throw new ArgumentNullException();
				}
				if (control.CopyNetwork<ProcessInvoker.DockingPaneToken>() == null)
				{
					throw new WindowConverter.DriveEventArgs();
				}
				if (this.control != null)
				{
					throw new InvalidOperationException();
				}
				this.control = control;
				this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().AllocateResource(base.Width, base.Height);
				if (base.IsShown)
				{
					this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().UnregisterIcon();
				}
			}
			/// <summary>
			/// No hidden notification is sent. Every forwarding method checks control for null, so
			/// input simply stops reaching the controller.
			/// </summary>
			public void DetachControl()
			{
				this.control = null;
			}
			/// <summary>
			/// Replaces any current model and redraws. Drawing reads the model's live slot list on
			/// every frame.
			/// </summary>
			public void AttachModel(ProcessInvoker.XmlFileProvider model)
			{
				if (model == null)
				{
					throw new ArgumentNullException();
				}
				this.model = model;
				base.Invalidate();
			}
			public void DetachModel()
			{
				this.model = null;
			}
			/// <summary>
			/// Raw down, move and up events reach the controller before the gesture detector sees
			/// the event. These calls pass local and raw coordinates truncated to int.
			/// </summary>
			public override bool OnTouchEvent(MotionEvent e)
			{
				if (this.control != null)
				{
					if (e.Action == MotionEventActions.Down)
					{
						this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().DeployXmlFile((int)e.GetX(), (int)e.GetY(), (int)e.RawX, (int)e.RawY);
					}
					else if ((int)e.Action == MenuItemHelper.UnregisterIcon(44691))
					{
						this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().ListMenu((int)e.GetX(), (int)e.GetY(), (int)e.RawX, (int)e.RawY);
					}
					else if ((int)e.Action == MenuItemHelper.UnregisterIcon(44695))
					{
						this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().FormatReference((int)e.GetX(), (int)e.GetY(), (int)e.RawX, (int)e.RawY);
					}
				}
				this.gestureDetector.OnTouchEvent(e);
				return MenuItemHelper.UnregisterIcon(44699) != 0;
			}
			public bool OnDown(MotionEvent e)
			{
				return MenuItemHelper.UnregisterIcon(44703) != 0;
			}
			/// <summary>
			/// Uses the first event of the fling as the start point for the swipe hit test.
			/// </summary>
			public bool OnFling(MotionEvent e1, MotionEvent e2, float vx, float vy)
			{
				if (this.control != null)
				{
					this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().RebuildOptions((int)e1.GetX(), (int)e1.GetY(), (int)vx, (int)vy);
				}
				return MenuItemHelper.UnregisterIcon(44707) != 0;
			}
			public void OnLongPress(MotionEvent e)
			{
			}
			public bool OnScroll(MotionEvent e1, MotionEvent e2, float dx, float dy)
			{
				if (this.control != null)
				{
					this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().RemoveActivity((int)dx, (int)dy);
				}
				return MenuItemHelper.UnregisterIcon(44711) != 0;
			}
			public void OnShowPress(MotionEvent e)
			{
			}
			public bool OnSingleTapUp(MotionEvent e)
			{
				return MenuItemHelper.UnregisterIcon(44715) != 0;
			}
			public bool OnDoubleTap(MotionEvent e)
			{
				if (this.control != null)
				{
					this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().CloseCondition((int)e.GetX(), (int)e.GetY());
				}
				return MenuItemHelper.UnregisterIcon(44719) != 0;
			}
			public bool OnDoubleTapEvent(MotionEvent e)
			{
				return MenuItemHelper.UnregisterIcon(44723) != 0;
			}
			public bool OnSingleTapConfirmed(MotionEvent e)
			{
				if (this.control != null)
				{
					this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().PublishTextFile((int)e.GetX(), (int)e.GetY());
				}
				return MenuItemHelper.UnregisterIcon(44727) != 0;
			}
			/// <summary>
			/// Expects an entry for the slot id. The Dictionary indexer throws KeyNotFoundException
			/// when there is none.
			/// </summary>
			public void OnSlotDiscarded(ProcessInvoker.XmlFileProvider model, ProcessInvoker.DirectoryAttribute slot)
			{
				this.bitmaps[slot.PrintPartition.ResolveClient].Dispose();
				this.bitmaps.Remove(slot.PrintPartition.ResolveClient);
			}
			/// <summary>
			/// Scales the slot's content bitmap to a bitmapSize by bitmapSize square and stores it
			/// under the slot id.
			/// </summary>
			public void OnSlotReady(ProcessInvoker.XmlFileProvider model, ProcessInvoker.DirectoryAttribute slot)
			{
				this.bitmaps[slot.PrintPartition.ResolveClient] = Android.Graphics.Bitmap.CreateScaledBitmap(slot.PrintPartition.RemoveMemory.UnregisterIcon, this.bitmapSize, this.bitmapSize, MenuItemHelper.UnregisterIcon(44731) != 0);
			}
			public void OnContentsChanged(ProcessInvoker.XmlFileProvider model)
			{
				base.Invalidate();
			}
			/// <summary>
			/// Keeps the controller's viewport in step with the view, which triggers a relayout
			/// when the size differs.
			/// </summary>
			protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
			{
				base.OnSizeChanged(w, h, oldw, oldh);
				if (this.control != null)
				{
					this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().AllocateResource(base.Width, base.Height);
				}
			}
			protected override void OnVisibilityChanged(Android.Views.View changedView, ViewStates visibility)
			{
				base.OnVisibilityChanged(changedView, visibility);
				if (this.control != null)
				{
					if (base.IsShown)
					{
						this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().UnregisterIcon();
						return;
					}
					this.control.CopyNetwork<ProcessInvoker.DockingPaneToken>().PrintPartition();
				}
			}
			/// <summary>
			/// Draws each cached bitmap into the slot's screen bounds, inset by constants. Slots in
			/// the first ConfigResolver state, or in the state given by a constant, use the faded
			/// paint. A stroke is added for slots in another state; its width is a fraction of the
			/// slot height with a constant floor, and it is reassigned only when it differs from
			/// the rounded current width.
			/// </summary>
			protected override void OnDraw(Canvas canvas)
			{
				base.OnDraw(canvas);
				if (this.model == null)
				{
					return;
				}
				int index = MenuItemHelper.UnregisterIcon(44735);
				while (index != this.model.GenerateResource.Count)
				{
					ProcessInvoker.DirectoryAttribute slot = this.model.GenerateResource[index];
					if (this.bitmaps.ContainsKey(slot.PrintPartition.ResolveClient))
					{
						Android.Graphics.Bitmap bitmap = this.bitmaps[slot.PrintPartition.ResolveClient];
						if ((object)bitmap != null)
						{
							Rect destination = new Rect(slot.HideResource.Left + MenuItemHelper.UnregisterIcon(44739), slot.HideResource.Top + MenuItemHelper.UnregisterIcon(44743), slot.HideResource.Right - MenuItemHelper.UnregisterIcon(44747), slot.HideResource.Bottom - MenuItemHelper.UnregisterIcon(44751));
							Paint paint = this.normalBitmapPaint;
							if (slot.OrderOptions == ProcessInvoker.ConfigResolver.reasonLength || (int)slot.OrderOptions == MenuItemHelper.UnregisterIcon(44755))
							{
								paint = this.fadedBitmapPaint;
							}
							canvas.DrawBitmap(bitmap, (Rect)null, destination, paint);
							if ((int)slot.OrderOptions == MenuItemHelper.UnregisterIcon(44759))
							{
								int strokeWidth = slot.HideResource.Height / MenuItemHelper.UnregisterIcon(44763);
								strokeWidth = Math.Max(MenuItemHelper.UnregisterIcon(44767), strokeWidth);
								if (Math.Round((double)this.maximizedStrokePaint.StrokeWidth) != (double)strokeWidth)
								{
									this.maximizedStrokePaint.StrokeWidth = (float)strokeWidth;
								}
								canvas.DrawRect(new Rect(destination.Left + strokeWidth / MenuItemHelper.UnregisterIcon(44771), destination.Top + strokeWidth / MenuItemHelper.UnregisterIcon(44775), destination.Right - strokeWidth / MenuItemHelper.UnregisterIcon(44779), destination.Bottom - strokeWidth / MenuItemHelper.UnregisterIcon(44783)), this.maximizedStrokePaint);
							}
						}
					}
					index += MenuItemHelper.UnregisterIcon(44787);
				}
			}
		}
		/// <summary>
		/// Slot state. The first member is the default for new slots and is drawn with the faded
		/// paint.
		/// </summary>
		public enum ConfigResolver
		{
			reasonLength,
			nodeInstance,
			addressToken,
			timerMap,
			pathSet
		}
		/// <summary>
		/// Read-only view of a slot: its id, its content scope, its scrolled screen bounds and its
		/// state.
		/// </summary>
		public interface DirectoryAttribute
		{
			int UnregisterIcon
			{
				get;
			}
			MethodQueue.ViewTable PrintPartition
			{
				get;
			}
			Rectangle HideResource
			{
				get;
			}
			ProcessInvoker.ConfigResolver OrderOptions
			{
				get;
			}
		}
		/// <summary>
		/// Calls the view makes on its controller. Methods with four coordinates take local X and Y
		/// followed by raw screen X and Y.
		/// </summary>
		public interface DockingPaneToken
		{
			void AllocateResource(int width, int height);
			void UnregisterIcon();
			void PrintPartition();
			void RemoveActivity(int deltaX, int deltaY);
			void RebuildOptions(int startX, int startY, int velocityX, int velocityY);
			void PublishTextFile(int x, int y);
			void CloseCondition(int reasonLength, int nodeInstance);
			void DeployXmlFile(int reasonLength, int nodeInstance, int screenX, int screenY);
			void ListMenu(int reasonLength, int nodeInstance, int addressToken, int timerMap);
			void FormatReference(int reasonLength, int nodeInstance, int addressToken, int timerMap);
		}
		/// <summary>
		/// What the view needs from a model to draw: the slots in layout order.
		/// </summary>
		public interface XmlFileProvider : WindowConverter.ActivityInvoker
		{
			IReadOnlyList<ProcessInvoker.DirectoryAttribute> GenerateResource
			{
				get;
			}
		}
	}
}
