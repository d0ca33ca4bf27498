/*
 * Integer-keyed factory whose cursors carry a PluginSet. QueueSet fetches a TreeNodeInfo for the
 * int key through OrderOptions and wraps the key, itself and that PluginSet in a ContextTree. The
 * ContextTree moves CloseConfig forward or back by looked-up amounts.
 */
#nullable disable

namespace jaldezo
{
  public sealed class QueueSet : XmlFileEventArgs<int, DomainStream, PluginSet>
  {
    /// <summary>初始化的构造函数。</summary>
    public QueueSet(ActivityManager activityManager) : base(activityManager) { }

    protected override DialogDesigner<int, DomainStream, PluginSet> UnregisterIcon(int reasonLength)
    {
      TreeNodeInfo treeNodeInfo = OrderOptions.HideResource<int, TreeNodeInfo>().UnregisterIcon(reasonLength);

      // The new ContextTree is bound to this QueueSet as its owner.
      return new ContextTree(reasonLength, this, treeNodeInfo.reasonLength);
    }
  }
  
  public sealed class ContextTree : DialogDesigner<int, DomainStream, PluginSet>
  {
    /// <summary>初始化的构造函数。</summary>
    public ContextTree(int reasonLength, QueueSet nodeInstance, PluginSet addressToken) : base(reasonLength, nodeInstance, addressToken) { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32917);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32921);
  }
}
