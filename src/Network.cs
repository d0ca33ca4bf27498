/*
 * Drives a sequence of numbered steps, moving position toward a requested target one step at a
 * time. ClosePlugin(int) sets the target, cancels a pending step through FindMethod if that step
 * is at or past the new target, and walks position back down synchronously through FindStore. When
 * nothing is pending, EnableRegistry starts the next step with FreeOutline. A step finishes when
 * the subclass calls ClosePlugin(), or after EditDirectory() schedules the ticker, whose callback
 * calls it; position then advances and the next step starts.
 */
using System;

namespace jaldezo
{
	public class Network
	{
		public abstract class TextFileSet : WindowConverter.DialogSite
		{
			public static readonly int reasonLength = MenuItemHelper.UnregisterIcon(43095);
			private int length;
			private int target;
			private int position;
			/// <summary>
			/// reasonLength marks that no step is in flight, and ClosePlugin() throws while pending
			/// holds it.
			/// </summary>
			private int pending = reasonLength;
			private NetworkLoader ticker;
			protected TextFileSet(int id, ContextInvoker contextInvoker, int sequenceLength) : base(id, contextInvoker)
			{
				// sequenceLength is the length of the sequence; a value below the minimum throws.
				if (sequenceLength < MenuItemHelper.UnregisterIcon(43087)) throw new ArgumentOutOfRangeException();
				this.length = sequenceLength;
				ticker = new NetworkLoader(MenuItemHelper.UnregisterIcon(43091), new NetworkLoader.AddinProvider(EditDirectory));
			}

			protected override void UnregisterIcon()
			{
				ClosePlugin(reasonLength);
				ticker.PrintPartition();
			}
			protected void ClosePlugin(int index)
			{
				if (index < TextFileSet.reasonLength || index >= length) throw new ArgumentOutOfRangeException();
				if (index + MenuItemHelper.UnregisterIcon(43067) == target) return;
				target = index + MenuItemHelper.UnregisterIcon(43071);
				if (pending >= target)
				{
					FindMethod(pending);
					ticker.PrintPartition();
					pending = TextFileSet.reasonLength;
				}
				while (position > target)
				{
					FindStore(position - MenuItemHelper.UnregisterIcon(43075));
					position -= MenuItemHelper.UnregisterIcon(43079);
				}
				if (pending == TextFileSet.reasonLength) EnableRegistry();
			}
			protected void ClosePlugin()
			{
				if (pending == reasonLength) throw new InvalidOperationException();
				position = pending + MenuItemHelper.UnregisterIcon(43083);
				pending = reasonLength;
				EnableRegistry();
			}
			protected void EditDirectory()
			{
				ticker.UnregisterIcon();
			}

			private void EnableRegistry()
			{
				if (position == target) return;
				pending = position;
				FreeOutline(pending);
			}
			private void EditDirectory(int reasonLength)
			{
				ticker.PrintPartition();
				ClosePlugin();
			}

			protected abstract void FindMethod(int reasonLength);
			protected abstract void FindStore(int reasonLength);
			protected abstract void FreeOutline(int reasonLength);
		}
	}
}
