/*
 * Integer-keyed factory: StubEditor fetches a ServerContext for the key through OrderOptions and
 * builds a RegistrySerializer holding the key, itself as owner and the context's WindowHelper
 * value. That serializer's overrides add or subtract looked-up amounts on CloseConfig.
 */
#nullable disable

namespace jaldezo
{
  public sealed class StubEditor : XmlFileEventArgs<int, ReferenceSerializer, WindowHelper>
  {
    /// <summary>初始化的构造函数。</summary>
    public StubEditor(ActivityManager activityManager) : base(activityManager) { }

    protected override DialogDesigner<int, ReferenceSerializer, WindowHelper> UnregisterIcon(int reasonLength)
    {
      // If the lookup returns null, reading reasonLength on the next line throws
      // NullReferenceException.
      ServerContext serverContext = OrderOptions.HideResource<int, ServerContext>().UnregisterIcon(reasonLength);

      return new RegistrySerializer(reasonLength, this, serverContext.reasonLength);
    }
  }
  
  public sealed class RegistrySerializer : DialogDesigner<int, ReferenceSerializer, WindowHelper>
  {
    /// <summary>初始化的构造函数。</summary>
    public RegistrySerializer(int reasonLength, StubEditor nodeInstance, WindowHelper addressToken) : base(reasonLength, nodeInstance, addressToken) { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32957);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32961);
  }
}
