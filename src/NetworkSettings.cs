#nullable disable

namespace jaldezo
{
  public sealed class NetworkSettings : XmlFileEventArgs<TextFileType, AspectProvider, ServerEventArgs>
  {
    /// <summary>初始化的构造函数。</summary>
    public NetworkSettings(ActivityManager reasonLength) : base(reasonLength) { }

    /// <summary>
    /// Each call loads the value for this key and wraps it in a new cursor owned by this instance;
    /// nothing is reused between calls.
    /// </summary>
    protected override DialogDesigner<TextFileType, AspectProvider, ServerEventArgs> UnregisterIcon(TextFileType reasonLength)
    {
      SolutionTree solutionTree = OrderOptions.HideResource<TextFileType, SolutionTree>().UnregisterIcon(reasonLength);

      return new EmulatorResolver(reasonLength, this, solutionTree.reasonLength);
    }
  }
  
  /// <summary>
  /// The two directions take their step amounts from different lookups; a step back cancels a step
  /// forward only when the amounts are equal.
  /// </summary>
  public sealed class EmulatorResolver : DialogDesigner<TextFileType, AspectProvider, ServerEventArgs>
  {
    /// <summary>初始化的构造函数。</summary>
    public EmulatorResolver(TextFileType reasonLength, NetworkSettings nodeInstance, ServerEventArgs addressToken) : base(reasonLength, nodeInstance, addressToken) { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32933);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32937);
  }
}
