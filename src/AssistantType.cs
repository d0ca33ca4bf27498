/*
 * Cursor for PathQueue keys built by FileToken: the forward override adds a looked-up amount to
 * CloseConfig and the reverse override subtracts one.
 */
#nullable disable

namespace jaldezo
{
  /// <summary>
  /// The two amounts come from MenuItemHelper under different keys, so a step and its reverse
  /// cancel only when both lookups agree.
  /// </summary>
  public sealed class AssistantType : DialogDesigner<PathQueue, BitmapResolver, BuilderResolver>
  {
    /// <summary>初始化的构造函数。</summary>
    public AssistantType(PathQueue reasonLength, FileToken nodeInstance, BuilderResolver addressToken)
      : base(reasonLength, nodeInstance, addressToken)
    { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32885);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32889);
  }
}
