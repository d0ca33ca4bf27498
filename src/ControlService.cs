namespace jaldezo
{
	using System.Collections.Generic;

	public interface ControlService
	{
		/// <summary>
		/// ContainsWordNotNow is an int here but a bool on ConnectionFactory.
		/// </summary>
		int ContainsWordNotNow { get; }
		string DeleteTmp { get; }
		IReadOnlyList<DriveLayout> PresetParams { get; }
		IReadOnlyList<AddinFactory> HistoryList { get; }
	}
}
