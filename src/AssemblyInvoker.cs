/*
 * Holds a list of handler delegates and at most one pending subscription. Registering a handler is
 * refused while the base flag b_ is set, and null is rejected. Starting a request through
 * ClosePlugin(ViewInfo, bool) first tears down any existing subscription, then subscribes with an
 * ActivityScope and a callback. When the callback runs, it reads the result, ends the subscription
 * and passes the result to the handlers in list order.
 */
using System;
using System.Collections.Generic;

namespace jaldezo
{
	public class AssemblyInvoker
	{
		public AssemblyInvoker()
		{
		}

		public class LineOptions : WindowConverter.DialogSite
		{
			private DockingPaneTable<AspectInfo> subscription;
			private ImageDictionary.MenuItemFactory reasonLength = new ImageDictionary.BitmapDesigner();
			private AspectInfo currentAspect = new DatabaseOptions();
			private List<AssemblyInvoker.LineOptions.MenuEventArgs> handlers = new List<AssemblyInvoker.LineOptions.MenuEventArgs>();

			public LineOptions(int id, ContextInvoker container) : base(id, container)
			{
			}

			public void ClosePlugin(AssemblyInvoker.LineOptions.MenuEventArgs handler)
			{
				if (this.b_)
				{
					throw new InvalidOperationException();
				}
				if (handler == null)
				{
					throw new ArgumentNullException();
				}
				this.handlers.Add(handler);
			}

			public void ClosePlugin(ViewInfo reasonLength, bool nodeInstance)
			{
				if (reasonLength == null)
				{
					throw new ArgumentNullException();
				}
				// Ends any earlier subscription first, so only the one created below stays held.
				this.EditDirectory();
				ActivityScope activityScope = new ActivityScope();
				activityScope.op = reasonLength;
				activityScope.reasonLength = nodeInstance;
				// The callback is the private overload taking ToolbarSite and DockingPaneTable,
				// which runs when the subscription delivers.
				this.subscription = base.ClosePlugin.HideResource<ToolbarSite, AspectInfo>().UnregisterIcon(activityScope, new TextFileList<ToolbarSite, AspectInfo>(this.ClosePlugin));
			}

			public void ClosePlugin()
			{
				this.EditDirectory();
			}

			/// <summary>
			/// Besides ending the subscription, forgets all handlers, so later results reach none
			/// of them.
			/// </summary>
			protected override void UnregisterIcon()
			{
				this.EditDirectory();
				this.handlers.Clear();
			}

			protected override void PrintPartition()
			{
			}

			protected override void HideResource()
			{
			}

			/// <summary>
			/// Ends a live subscription, swaps in DockingPaneList.reasonLength, then recreates both
			/// per-request objects.
			/// </summary>
			private void EditDirectory()
			{
				if (this.subscription != null)
				{
					this.subscription.PrintPartition();
					this.subscription = DockingPaneList.reasonLength;
				}
				this.reasonLength = new ImageDictionary.BitmapDesigner();
				this.currentAspect = new DatabaseOptions();
			}

			private void ClosePlugin(ToolbarSite reasonLength, DockingPaneTable<AspectInfo> nodeInstance)
			{
				ViewInfo view = reasonLength.PrintPartition;
				// The result is read before the subscription is ended and reset.
				AspectInfo aspectInfo = this.subscription.UnregisterIcon;
				this.subscription.PrintPartition();
				this.subscription = DockingPaneList.reasonLength;
				this.ClosePlugin(reasonLength, aspectInfo);
			}

			private void ClosePlugin(ToolbarSite reasonLength, AspectInfo nodeInstance)
			{
				// The start index and step come from MenuItemHelper.UnregisterIcon; the loop stops
				// when the index equals handlers.Count.
				int num = MenuItemHelper.UnregisterIcon(52789);
				while (num != this.handlers.Count)
				{
					this.handlers[num].Invoke(reasonLength, nodeInstance);
					num += MenuItemHelper.UnregisterIcon(52793);
				}
			}

			public delegate void MenuEventArgs(ToolbarSite conditionsId, AspectInfo conditions);
		}
	}
}
