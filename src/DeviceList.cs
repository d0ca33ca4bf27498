using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface DeviceList
	{
		int UnregisterIcon { get; }
		/// <summary>
		/// PrintPartition is a Symmetry; HideResource lists AddinDesigner objects.
		/// </summary>
		Symmetry PrintPartition { get; }
		IReadOnlyList<AddinDesigner> HideResource { get; }
		int OrderOptions { get; }
		int OrderTextFile { get; }
		bool CloseConfig { get; }
    }
}
