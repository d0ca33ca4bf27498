using MelveRix;

namespace jaldezo
{
	public interface ConfigStream
	{
		int UnregisterIcon { get; }
		int PrintPartition { get; }
		/// <summary>
		/// HideResource is a Symmetry, whose named values are None, Left and Right.
		/// </summary>
		Symmetry HideResource { get; }
	}
}
