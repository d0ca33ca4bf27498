using System.Drawing;

namespace jaldezo
{
	public interface Drive
	{
		/// <summary>
		/// UnregisterIcon is a PointF struct; PrintPartition and OrderOptions are floats.
		/// </summary>
		PointF UnregisterIcon { get; }
		float PrintPartition { get; }
		string HideResource { get; }
		float OrderOptions { get; }
		bool OrderTextFile { get; }
	}
}
