/*
 * Factory for IReadOnlyList<string> keys: StreamInfo fetches a PcitureLayout for the key via
 * OrderOptions and builds a DeviceResolver from the key, itself and that object's BookmarkInvoker
 * value.
 */
using System.Collections.Generic;
#nullable disable

namespace jaldezo
{
  public sealed class StreamInfo : XmlFileEventArgs<IReadOnlyList<string>, TextFileType, BookmarkInvoker>
  {
    /// <summary>初始化的构造函数。</summary>
    public StreamInfo(ActivityManager activityManager) : base(activityManager) { }

    protected override DialogDesigner<IReadOnlyList<string>, TextFileType, BookmarkInvoker> UnregisterIcon(IReadOnlyList<string> reasonLength)
    {
      PcitureLayout pcitureLayout = OrderOptions.HideResource<IReadOnlyList<string>, PcitureLayout>().UnregisterIcon(reasonLength);

      return new DeviceResolver(reasonLength, this, pcitureLayout.reasonLength);
    }
  }
}
