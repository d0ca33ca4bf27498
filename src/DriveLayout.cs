namespace jaldezo
{
	public interface DriveLayout
	{
		int UnregisterIcon { get; }
		/// <summary>
		/// PrintPartition points back to ControlService, which lists DriveLayout in HideResource.
		/// </summary>
		ControlService PrintPartition { get; }
		float HideResource { get; }
	}
}
