namespace jaldezo {
		
	/// <summary>
	/// mirrorOffset is set once at type initialization, and ToolboxAttribute shifts keys below it.
	/// </summary>
	public  sealed class QueueProvider {
		public static readonly int				mirrorOffset				= MenuItemHelper.UnregisterIcon(29833);
		public DatabaseConverter				lj			;
		public int								nodeInstance				= 0;
		public bool								lk			;
	}
}
