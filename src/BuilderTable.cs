/*
 * Pairs a factory with its cursor for DomainLayout keys. BuilderTable looks up a DialogSettings
 * for the key through OrderOptions and wraps that object's list of integers in a new
 * DirectoryProvider. The provider then moves CloseConfig forward or back by amounts looked up from
 * MenuItemHelper.
 */
using System.Collections.Generic;
#nullable disable

namespace jaldezo
{
  public sealed class BuilderTable : XmlFileEventArgs<DomainLayout, IReadOnlyList<int>, List<int>>
  {
    /// <summary>初始化的构造函数。</summary>
    public BuilderTable(ActivityManager reasonLength) : base(reasonLength) { }

    protected override DialogDesigner<DomainLayout, IReadOnlyList<int>, List<int>> UnregisterIcon(DomainLayout reasonLength)
    {
      // The lookup result must be non-null, because reading its reasonLength field on null throws
      // NullReferenceException.
      DialogSettings dialogSettings = OrderOptions.HideResource<DomainLayout, DialogSettings>().UnregisterIcon(reasonLength);

      // Passing this ties the new DirectoryProvider to the factory that created it.
      return new DirectoryProvider(reasonLength, this, dialogSettings.reasonLength);
    }
  }
  
  public sealed class DirectoryProvider : DialogDesigner<DomainLayout, IReadOnlyList<int>, List<int>>
  {
    /// <summary>初始化的构造函数。</summary>
    public DirectoryProvider(DomainLayout reasonLength, BuilderTable nodeInstance, List<int> addressToken) : base(reasonLength, nodeInstance, addressToken) { }

    /// <summary>更新游标的值。</summary>
    protected override void UnregisterIcon()
      => this.CloseConfig = this.CloseConfig + MenuItemHelper.UnregisterIcon(32941);

    /// <summary>反向更新游标的值。</summary>
    protected override void PrintPartition()
      => this.CloseConfig = this.CloseConfig - MenuItemHelper.UnregisterIcon(32945);
  }
}
