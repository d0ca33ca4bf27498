using System.Drawing;

namespace jaldezo
{
	public interface DeviceConverter
	{
		/// <summary>
		/// Two PointF properties and one float, all read-only.
		/// </summary>
		PointF DropTable { get; }
		PointF DesignWrite { get; }
		float BookmarkDot { get; }
	}
}
