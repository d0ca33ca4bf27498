/*
 * Integer-keyed factory: RegistryStack fetches an EditorInfo for the key through OrderOptions and
 * wraps its ToolbarSettings in a new ViewSite, together with the key and itself. The ViewSite then
 * steps CloseConfig up or down.
 */
#nullable disable

namespace jaldezo
{
  public sealed class RegistryStack : XmlFileEventArgs<int, CommandAttribute, ToolbarSettings>
  {
    /// <summary>初始化的构造函数。</summary>
    public RegistryStack(ActivityManager activityManager) : base(activityManager) { }

    protected override DialogDesigner<int, CommandAttribute, ToolbarSettings> UnregisterIcon(int reasonLength)
    {
      // EditorInfo is the type PluginOptions fills from database rows; only its ToolbarSettings is
      // kept here.
      EditorInfo editorInfo = OrderOptions.HideResource<int, EditorInfo>().UnregisterIcon(reasonLength);

      return new ViewSite(reasonLength, this, editorInfo.reasonLength);
    }
  }
  
  public sealed class ViewSite : DialogDesigner<int, CommandAttribute, ToolbarSettings>
  {
    /// <summary>初始化的构造函数。</summary>
    public ViewSite(int reasonLength, RegistryStack nodeInstance, ToolbarSettings addressToken)
      : base(reasonLength, nodeInstance, addressToken)
    { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32965);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32969);
  }
}
