using System.Collections.Generic;
using System.Drawing;

namespace jaldezo
{
	public interface DeviceCollection
	{
		float ScalarDagger { get; }
		int EffectiveStyle { get; }
		/// <summary>
		/// Holds PointF values, which are structs and are copied when read.
		/// </summary>
		IReadOnlyList<PointF> AllowedLocally { get; }
		bool EventRate { get; }
    }
}
