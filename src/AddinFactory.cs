namespace jaldezo {
	using MelveRix;

	/// <summary>
	/// All members are read-only, and PresetPoints and PresetInsertion share the type DriveLayout.
	/// </summary>
	public interface AddinFactory {
		int SelectableLevel { get; }

		ControlService ControlPrivilege { get; }

		DriveLayout PresetPoints { get; }

		DriveLayout PresetInsertion { get; }
	}
}
