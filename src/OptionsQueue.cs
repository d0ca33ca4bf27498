/*
 * Integer-keyed factory: OptionsQueue turns an int into a ProcessDictionary by fetching a
 * PartitionToken for that int and taking its ConnectionService value. The resulting cursor raises
 * or lowers CloseConfig by amounts looked up from MenuItemHelper.
 */
#nullable disable

namespace jaldezo
{
  public sealed class OptionsQueue : XmlFileEventArgs<int, PathStack, ConnectionService>
  {
    /// <summary>初始化的构造函数。</summary>
    public OptionsQueue(ActivityManager reasonLength) : base(reasonLength) { }

    protected override DialogDesigner<int, PathStack, ConnectionService> UnregisterIcon(int key)
    {
      // The key goes unchanged both to the lookup and to the new ProcessDictionary, so the cursor
      // keeps the same key the lookup used.
      PartitionToken partitionToken = OrderOptions.HideResource<int, PartitionToken>().UnregisterIcon(key);

      return new ProcessDictionary(key, this, partitionToken.reasonLength);
    }
  }
  
  public sealed class ProcessDictionary : DialogDesigner<int, PathStack, ConnectionService>
  {
    /// <summary>初始化的构造函数。</summary>
    public ProcessDictionary(int reasonLength, OptionsQueue nodeInstance, ConnectionService addressToken) : base(reasonLength, nodeInstance, addressToken) { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32901);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32905);
  }
}
