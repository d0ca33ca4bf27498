/*
 * Cursor for IReadOnlyList<string> keys created by StreamInfo, carrying a BookmarkInvoker value.
 * The forward override raises CloseConfig by one looked-up amount and the reverse override lowers
 * it by another.
 */
using System.Collections.Generic;
#nullable disable

namespace jaldezo
{
  public sealed class DeviceResolver : DialogDesigner<IReadOnlyList<string>, TextFileType, BookmarkInvoker>
  {
    /// <summary>初始化的构造函数。</summary>
    public DeviceResolver(IReadOnlyList<string> reasonLength, StreamInfo nodeInstance, BookmarkInvoker addressToken) : base(reasonLength, nodeInstance, addressToken) { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32893);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32897);
  }
}
