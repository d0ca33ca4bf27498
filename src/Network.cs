using System;

namespace jaldezo
{
	public class Network
	{
		public abstract class TextFileSet : WindowConverter.DialogSite
		{
			public static readonly int reasonLength = MenuItemHelper.UnregisterIcon(43095);
			private int nodeInstance;
			private int addressToken;
			private int timerMap;
			private int pathSet = reasonLength;
			private NetworkLoader ticker;
			protected TextFileSet(int reasonLength, ContextInvoker nodeInstance, int addressToken) : base(reasonLength, nodeInstance)
			{
				// addressToken is the sequence length; a value below the minimum throws.
				if (addressToken < MenuItemHelper.UnregisterIcon(43087)) throw new ArgumentOutOfRangeException();
				this.nodeInstance = addressToken;
				ticker = new NetworkLoader(MenuItemHelper.UnregisterIcon(43091), new NetworkLoader.AddinProvider(EditDirectory));
			}

			protected override void UnregisterIcon()
			{
				ClosePlugin(reasonLength);
				ticker.PrintPartition();
			}
			protected void ClosePlugin(int reasonLength)
			{
				// The index must lie between the first-step value and the length given to the
				// constructor, or it throws.
				if (reasonLength < TextFileSet.reasonLength || reasonLength >= nodeInstance) throw new ArgumentOutOfRangeException();
				if (reasonLength + MenuItemHelper.UnregisterIcon(43067) == addressToken) return;
				addressToken = reasonLength + MenuItemHelper.UnregisterIcon(43071);
				// A pending move at or beyond the new target is cancelled through FindMethod, and
				// the ticker is stopped before unwinding.
				if (pathSet >= addressToken)
				{
					FindMethod(pathSet);
					ticker.PrintPartition();
					pathSet = TextFileSet.reasonLength;
				}
				// Unwinds one step at a time from the current position down to the new target,
				// calling FindStore for each step passed.
				while (timerMap > addressToken)
				{
					FindStore(timerMap - MenuItemHelper.UnregisterIcon(43075));
					timerMap -= MenuItemHelper.UnregisterIcon(43079);
				}
				if (pathSet == TextFileSet.reasonLength) EnableRegistry();
			}
			protected void ClosePlugin()
			{
				if (pathSet == reasonLength) throw new InvalidOperationException();
				timerMap = pathSet + MenuItemHelper.UnregisterIcon(43083);
				pathSet = reasonLength;
				EnableRegistry();
			}
			protected void EditDirectory()
			{
				ticker.UnregisterIcon();
			}

			private void EnableRegistry()
			{
				if (timerMap == addressToken) return;
				pathSet = timerMap;
				FreeOutline(pathSet);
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
