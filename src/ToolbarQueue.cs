/*
 * Model contract that View reads and TreeNodeSite implements: ProcessDirectory, the ViewImage page
 * string, ChangeIcon, the shared toggle table, group toggling, settings, text zoom and
 * picture-open state.
 */
using Android.Text;
using Android.Util;

namespace jaldezo
{
  public partial class ToolbarQueue
  {
    public interface ImageSite : WindowConverter.ActivityInvoker
    {
      int ProcessDirectory { get; }

      string ViewImage { get; }

      bool ChangeIcon { get; set; }

      System.Collections.Generic.Dictionary<string, bool> SearchDisk { get; }

      void CloneOutline(string groupName);

      ConnectionFactory SaveStub { get; set; }

      int NavigateAssistant { get; }

      ClientFactory RebuildPath { get; }
    }
  }
}
