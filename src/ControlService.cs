namespace jaldezo
{
	using System.Collections.Generic;

	public interface ControlService
	{
		/// <summary>
		/// UnregisterIcon is an int here but a bool on ConnectionFactory.
		/// </summary>
		int UnregisterIcon { get; }
		string PrintPartition { get; }
		IReadOnlyList<DriveLayout> HideResource { get; }
		IReadOnlyList<AddinFactory> OrderOptions { get; }
	}
}
