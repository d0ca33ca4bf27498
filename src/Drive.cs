using System.Drawing;

namespace jaldezo
{
	public interface Drive
	{
		/// <summary>
		/// TonWrite is a PointF struct; NrCategory and NrFrom are floats.
		/// </summary>
		PointF TonWrite { get; }
		float NrCategory { get; }
		string SubValue { get; }
		float NrFrom { get; }
		bool DueIfcbox { get; }
	}
}
