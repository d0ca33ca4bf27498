/*
 * Builds cursors for ControlProvider keys. GroupFactory fetches a TreeNodeInfo for the key via
 * OrderOptions and passes its PluginSet, together with the key and itself as owner, to a new
 * ImageEventArgs. That cursor's overrides shift CloseConfig up or down.
 */
#nullable disable

namespace jaldezo
{
  public sealed class GroupFactory : XmlFileEventArgs<ControlProvider, DomainStream, PluginSet>
  {
    /// <summary>初始化的构造函数。</summary>
    public GroupFactory(ActivityManager activityManager) : base(activityManager) { }

    protected override DialogDesigner<ControlProvider, DomainStream, PluginSet> UnregisterIcon(ControlProvider key)
    {
      TreeNodeInfo treeNodeInfo = OrderOptions.HideResource<ControlProvider, TreeNodeInfo>().UnregisterIcon(key);

      // Reading reasonLength on a null lookup result throws NullReferenceException.
      return new ImageEventArgs(key, this, treeNodeInfo.reasonLength);
    }
  }
  
  public sealed class ImageEventArgs : DialogDesigner<ControlProvider, DomainStream, PluginSet>
  {
    /// <summary>初始化的构造函数。</summary>
    public ImageEventArgs(ControlProvider entryKey, GroupFactory ownerCache, PluginSet value)
      : base(entryKey, ownerCache, value)
    { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32925);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32929);
  }
}
