/*
 * Designer for a ToolbarSite whose DatabaseOptions come from PcitureTable; its two overrides shift
 * the inherited CloseConfig value, UnregisterIcon up by one looked-up amount and PrintPartition
 * down by another.
 */
using MelveRix;

namespace jaldezo
{
	public sealed class MenuItemDesigner : DialogDesigner<ToolbarSite, AspectInfo, DatabaseOptions>
	{
		public MenuItemDesigner(ToolbarSite entryKey, PcitureTable ownerCache,
			DatabaseOptions value)
			: base(entryKey, ownerCache, value)
		{}
		protected override void UnregisterIcon()
		{
			int inner = CloseConfig + MenuItemHelper.UnregisterIcon(33865);
			CloseConfig = inner;
		}
		protected override void PrintPartition()
		{
			int outer = CloseConfig - MenuItemHelper.UnregisterIcon(33869);
			CloseConfig = outer;
		}
	}
}
