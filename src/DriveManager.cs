namespace jaldezo
{
	using System.Collections.Generic;
	using MelveRix;

	public interface DriveManager
	{
		/// <summary>
		/// UnregisterIcon is a plain int, and the type gives it no unit.
		/// </summary>
		int UnregisterIcon { get; }
		IReadOnlyList<TextFileInfo> PrintPartition { get; }
    }
}
