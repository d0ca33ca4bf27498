using MelveRix;

namespace jaldezo
{
	public interface ConfigStream
	{
		int ExportData { get; }
		int MountFolder { get; }
		/// <summary>
		/// CurrentCulture is a Symmetry, whose named values are None, Left and Right.
		/// </summary>
		Symmetry CurrentCulture { get; }
	}
}
