namespace jaldezo
{
	using System.Collections.Generic;
	using MelveRix;

	public interface DriveManager
	{
		/// <summary>
		/// Delay is a plain int, and the type gives it no unit.
		/// </summary>
		int Delay { get; }
		IReadOnlyList<TextFileInfo> BackgroundElement { get; }
    }
}
