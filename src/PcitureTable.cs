using MelveRix;

namespace jaldezo
{
	public sealed class PcitureTable : XmlFileEventArgs<ToolbarSite, AspectInfo, DatabaseOptions>
	{
		public PcitureTable(ActivityManager reasonLength) : base(reasonLength)
		{}
		protected override DialogDesigner<ToolbarSite, AspectInfo, DatabaseOptions> UnregisterIcon(ToolbarSite reasonLength)
		{
			OutlineInvoker x = new OutlineInvoker();
			x = OrderOptions.HideResource<ToolbarSite, OutlineInvoker>().UnregisterIcon(reasonLength);
			// The designer receives the options carried by the object looked up for this row.
			return new MenuItemDesigner(reasonLength, this, x.reasonLength);
		}
	}
}
