namespace jaldezo
{
	using MelveRix;

	public interface DriveTable
	{
		int FrameId { get; }
		/// <summary>
		/// SymmetryRefEnum adds Default to None, Left and Right.
		/// </summary>
		SymmetryRefEnum SymImageSetting { get;  }
		AtlasVisualStyle SymLineSetting { get; }
	}
}
