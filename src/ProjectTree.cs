/*
 * Builds a ToolboxToken for a Share id. It loads the QueueProvider through the int-keyed loader
 * from OrderOptions, resolves a QueueStream from site by the provider's nodeInstance, and stores
 * that stream's Instance in the provider's DatabaseConverter before wrapping them.
 */
namespace jaldezo
{
    public sealed class ProjectTree : XmlFileEventArgs<int, DialogHelper, DatabaseConverter>
    {
        private AddinSite site;

        public ProjectTree(ActivityManager r, AddinSite ns) : base(r)
        {
            this.site = ns;
        }

        protected override DialogDesigner<int, DialogHelper, DatabaseConverter> UnregisterIcon(int n)
        {
            QueueProvider qp = OrderOptions.HideResource<int, QueueProvider>().UnregisterIcon(n);
            QueueStream ks = FormScope.UnregisterIcon(this.site.PrintPartition(qp.nodeInstance));
            // The cast throws InvalidCastException if ks is not that DialogDesigner type.
            qp.lj.lv = ((DialogDesigner<int, PackageInvoker, DockingPaneDictionary>)ks).Instance;

            return new ToolboxToken(n, this, qp.lj, ks);
        }
    }
}
