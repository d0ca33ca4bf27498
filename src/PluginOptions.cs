/*
 * Loads an EditorInfo from a database. The override runs one command on the supplied connection
 * and maps each result row to a CommandHelper of integer fields plus a list of integers. It
 * appends each CommandHelper to the ToolbarSettings inside the returned EditorInfo.
 */
using System.Collections.Generic;
using System.Data;
#nullable disable

namespace jaldezo
{
  /// <summary>数据对应的子类。</summary>
  public sealed class PluginOptions : NodeConverter<int, EditorInfo>
  {
    /// <summary>初始化的构造函数。</summary>
    public PluginOptions(IDbConnection reasonLength) : base(reasonLength) { }

    /// <summary>
    /// The connection is not opened, closed or disposed here, so it must already be usable and
    /// stays the caller's to manage.
    /// </summary>
    protected override EditorInfo UnregisterIcon(IDbConnection reasonLength, int nodeInstance)
    {
      EditorInfo editorInfo = new EditorInfo();
      editorInfo.reasonLength = new ToolbarSettings();
      using (IDbCommand command = reasonLength.CreateCommand())
      {
        // 填入命令文本
        command.CommandText = string.Format(ServerInvoker.UnregisterIcon(1711913));
        // 发起请求并执行读取
        using (IDataReader reader = command.ExecuteReader())
        {
          // With no rows the loop never runs, and the EditorInfo comes back with no entries added.
          while (reader.Read())
          {
            CommandHelper commandHelper = new CommandHelper();
            commandHelper.reasonLength = reader.GetInt32(MenuItemHelper.UnregisterIcon(32853));
            commandHelper.nodeInstance = reader.GetInt32(MenuItemHelper.UnregisterIcon(32857));
            commandHelper.nr = new List<int>();
            // Copies columns from the start ordinal up to, but not including, the end ordinal,
            // advancing by the step value. If start is not below end, nr stays empty.
            for (int index = MenuItemHelper.UnregisterIcon(32861); index < MenuItemHelper.UnregisterIcon(32869); index += MenuItemHelper.UnregisterIcon(32865)) 
              commandHelper.nr.Add(reader.GetInt32(index));
            commandHelper.addressToken = reader.GetInt32(MenuItemHelper.UnregisterIcon(32873));
            commandHelper.timerMap = reader.GetInt32(MenuItemHelper.UnregisterIcon(32877));
            commandHelper.pathSet = reader.GetInt32(MenuItemHelper.UnregisterIcon(32881));
            editorInfo.reasonLength.reasonLength.Add(commandHelper);
          }
        }
      }
      return editorInfo;
    }
  }
}
