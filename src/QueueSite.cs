/*
 * Maps ContextProvider keys to integer-to-string dictionaries. QueueSite fetches an Activity for
 * the key via OrderOptions and hands its Dictionary<int, string> to a new PageManager. The
 * PageManager's two overrides shift CloseConfig by looked-up amounts.
 */
using System.Collections.Generic;
#nullable disable

namespace jaldezo
{
  public sealed class QueueSite : XmlFileEventArgs<ContextProvider, IDictionary<int, string>, Dictionary<int, string>>
  {
    /// <summary>初始化的构造函数。</summary>
    public QueueSite(ActivityManager activityManager) : base(activityManager) { }

    protected override DialogDesigner<ContextProvider, IDictionary<int, string>, Dictionary<int, string>> UnregisterIcon(ContextProvider reasonLength)
    {
      // A null Activity from the lookup makes the read of reasonLength throw
      // NullReferenceException.
      Activity activity = OrderOptions.HideResource<ContextProvider, Activity>().UnregisterIcon(reasonLength);

      return new PageManager(reasonLength, this, activity.reasonLength);
    }
  }
  
  /// <summary>
  /// Only a QueueSite can be passed as owner.
  /// </summary>
  public sealed class PageManager : DialogDesigner<ContextProvider, IDictionary<int, string>, Dictionary<int, string>>
  {
    /// <summary>初始化的构造函数。</summary>
    public PageManager(ContextProvider reasonLength, QueueSite nodeInstance, Dictionary<int, string> addressToken) : base(reasonLength, nodeInstance, addressToken) { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32949);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32953);
  }
}
