namespace jaldezo {
	/// <summary>
	/// Loaded by PaneSerializer: ln and nodeInstance supply the keys for the iu and iy entries.
	/// </summary>
	public sealed class Outline {
		public RegistryType					reasonLength				;
		public int[]							ln;
		public int[]							nodeInstance;
	}
}
