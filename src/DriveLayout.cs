namespace jaldezo
{
	public interface DriveLayout
	{
		int SelectableLevel { get; }
		/// <summary>
		/// VirtualCategory points back to ControlService, which lists DriveLayout in PresetParams.
		/// </summary>
		ControlService VirtualCategory { get; }
		float CopyValue { get; }
	}
}
