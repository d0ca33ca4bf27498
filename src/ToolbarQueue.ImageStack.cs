/*
 * Calls from View to its control: when shown or hidden, for each URL loaded and for each fling.
 */
namespace jaldezo
{
  public partial class ToolbarQueue
  {
    public interface ImageStack {
      void UnregisterIcon();
      void PrintPartition();
      void ConnectContext(string link);

      bool RebuildOptions(int rawX, int rawY, int vx, int vy);
    }
  }
}
