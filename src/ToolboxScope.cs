/*
 * Factory whose key and second type argument are both DomainStream. ToolboxScope fetches a
 * TreeNodeInfo for the key via OrderOptions and wraps the key, itself and that object's PluginSet
 * in a new StoreCollection. The StoreCollection moves CloseConfig forward or back.
 */
#nullable disable

namespace jaldezo
{
  public sealed class ToolboxScope : XmlFileEventArgs<DomainStream, DomainStream, PluginSet>
  {
    /// <summary>初始化的构造函数。</summary>
    public ToolboxScope(ActivityManager reasonLength) : base(reasonLength) { }

    protected override DialogDesigner<DomainStream, DomainStream, PluginSet> UnregisterIcon(DomainStream reasonLength)
    {
      TreeNodeInfo treeNodeInfo = OrderOptions.HideResource<DomainStream, TreeNodeInfo>().UnregisterIcon(reasonLength);

      return new StoreCollection(reasonLength, this, treeNodeInfo.reasonLength);
    }
  }
  
  /// <summary>
  /// Carries the same PluginSet value type as ContextTree and ImageEventArgs, differing in key
  /// type, owner type and the MenuItemHelper keys its steps use.
  /// </summary>
  public sealed class StoreCollection : DialogDesigner<DomainStream, DomainStream, PluginSet>
  {
    /// <summary>初始化的构造函数。</summary>
    public StoreCollection(DomainStream reasonLength, ToolboxScope nodeInstance, PluginSet addressToken)
      : base(reasonLength, nodeInstance, addressToken)
    { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32909);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32913);
  }
}
