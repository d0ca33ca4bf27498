/*
 * Builds a MenuItemDesigner for a ToolbarSite key by running the OutlineInvoker converter that
 * OrderOptions.HideResource returns, then hands that converter's DatabaseOptions and this table to
 * the new designer.
 */
using MelveRix;

namespace jaldezo
{
	public sealed class PcitureTable : XmlFileEventArgs<ToolbarSite, AspectInfo, DatabaseOptions>
	{
		public PcitureTable(ActivityManager reasonLength) : base(reasonLength)
		{}
		protected override DialogDesigner<ToolbarSite, AspectInfo, DatabaseOptions> UnregisterIcon(ToolbarSite key)
		{
			OutlineInvoker x = new OutlineInvoker();
			x = OrderOptions.HideResource<ToolbarSite, OutlineInvoker>().UnregisterIcon(key);
			return new MenuItemDesigner(key, this, x.reasonLength);
		}
	}
}
