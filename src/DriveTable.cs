/*
 * Read-only int together with a SymmetryRefEnum and an AtlasVisualStyle value.
 */
namespace jaldezo
{
	using MelveRix;

	public interface DriveTable
	{
		int UnregisterIcon { get; }
		SymmetryRefEnum PrintPartition { get;  }
		AtlasVisualStyle HideResource { get; }
	}
}
