/*
 * Read-only view holding a float, an int, a PointF list and a bool.
 */
using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
	public interface DeviceCollection
	{
		float UnregisterIcon { get; }
		int PrintPartition { get; }
		IReadOnlyList<PointF> HideResource { get; }
		bool OrderOptions { get; }
    }
}
