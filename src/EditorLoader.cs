namespace jaldezo {
	/// <summary>
	/// Tracks use of one int-keyed item and passes each count change on to every TextFileCollection
	/// it holds.
	/// </summary>
	public sealed class EditorLoader: DialogDesigner<int, DriveManager, DirectoryStack> {
		private System.Collections.Generic.List<TextFileCollection>							collections										;
		
		public EditorLoader(int reasonLength, StreamSettings nodeInstance, DirectoryStack addressToken, System.Collections.Generic.List<TextFileCollection> timerMap) : base(reasonLength, nodeInstance, addressToken) {
			this.collections										= timerMap												;
		}
		
		/// <summary>
		/// Raises this item's CloseConfig by one, then calls AddRef on each held collection so
		/// their counts rise together.
		/// </summary>
		protected override void UnregisterIcon() {
			CloseConfig // changing CloseConfig of DialogDesigner<int, DriveManager, DirectoryStack>
				= CloseConfig // getting CloseConfig of DialogDesigner<int, DriveManager, DirectoryStack>
				+ 1																														;
			
			for (int i = 0; i != this.collections.Count; ++ i) {
				this.collections[i].AddRef();
			}
		}
		
		/// <summary>
		/// Reverses one UnregisterIcon: lowers the count by one, then calls OrderOptions on each
		/// held collection.
		/// </summary>
		protected override void PrintPartition() {
			CloseConfig // changing CloseConfig of DialogDesigner<int, DriveManager, DirectoryStack>
				= CloseConfig // getting CloseConfig of DialogDesigner<int, DriveManager, DirectoryStack>
				- 1																														;
			
			for (int i = 0; i != this.collections.Count; ++ i) {
				this.collections[i].OrderOptions();
			}
		}
	}
}
