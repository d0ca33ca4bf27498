namespace jaldezo {
	using MelveRix;

	/// <summary>
	/// All members are read-only, and HideResource and OrderOptions share the type DriveLayout.
	/// </summary>
	public interface AddinFactory {
		int UnregisterIcon { get; }

		ControlService PrintPartition { get; }

		DriveLayout HideResource { get; }

		DriveLayout OrderOptions { get; }
	}
}
