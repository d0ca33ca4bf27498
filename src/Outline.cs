namespace jaldezo {
	/// <summary>
	/// Loaded by PaneSerializer: ln and nodeInstance supply the keys for the panels and banks entries.
	/// </summary>
	public sealed class Outline {
		public RegistryType					reasonLength				;
		public int[]							ln;
		public int[]							nodeInstance;
	}
}
