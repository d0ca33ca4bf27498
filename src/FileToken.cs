/*
 * Factory for PathQueue keys: it fetches a FunctionProvider for the key through OrderOptions and
 * builds an AssistantType from the key, this factory and that object's reasonLength value.
 */
#nullable disable

namespace jaldezo
{
  public sealed class FileToken : XmlFileEventArgs<PathQueue, BitmapResolver, BuilderResolver>
  {
    /// <summary>初始化的构造函数。</summary>
    public FileToken(ActivityManager reasonLength) : base(reasonLength) { }

    protected override DialogDesigner<PathQueue, BitmapResolver, BuilderResolver> UnregisterIcon(PathQueue reasonLength)
    {
      FunctionProvider functionProvider = OrderOptions.HideResource<PathQueue, FunctionProvider>().UnregisterIcon(reasonLength);

      return new AssistantType(reasonLength, this, functionProvider.reasonLength);
    }
  }
}
