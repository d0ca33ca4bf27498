/*
 * Read-only pair of PointF values plus one float, HideResource.
 */
using System.Drawing;

namespace jaldezo
{
	public interface DeviceConverter
	{
		PointF UnregisterIcon { get; }
		PointF PrintPartition { get; }
		float HideResource { get; }
	}
}
