/*
 * Handles TextFileType keys. NetworkSettings resolves a SolutionTree through OrderOptions and
 * creates an EmulatorResolver holding the key, this factory and the tree's ServerEventArgs value.
 * The resolver's two overrides then add or subtract looked-up amounts on CloseConfig.
 */
#nullable disable

namespace jaldezo
{
  public sealed class NetworkSettings : XmlFileEventArgs<TextFileType, AspectProvider, ServerEventArgs>
  {
    /// <summary>初始化的构造函数。</summary>
    public NetworkSettings(ActivityManager activityManager) : base(activityManager) { }

    protected override DialogDesigner<TextFileType, AspectProvider, ServerEventArgs> UnregisterIcon(TextFileType key)
    {
      SolutionTree solutionTree = OrderOptions.HideResource<TextFileType, SolutionTree>().UnregisterIcon(key);

      return new EmulatorResolver(key, this, solutionTree.reasonLength);
    }
  }
  
  /// <summary>
  /// Forward and reverse steps use different MenuItemHelper keys, so a step followed by its reverse
  /// restores CloseConfig only if both lookups return the same amount.
  /// </summary>
  public sealed class EmulatorResolver : DialogDesigner<TextFileType, AspectProvider, ServerEventArgs>
  {
    /// <summary>初始化的构造函数。</summary>
    public EmulatorResolver(TextFileType entryKey, NetworkSettings ownerCache, ServerEventArgs value) : base(entryKey, ownerCache, value) { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32933);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32937);
  }
}
