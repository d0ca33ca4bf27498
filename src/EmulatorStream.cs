namespace jaldezo {
	/// <summary>
	/// Loads a MethodDictionary for an int key and wraps its MethodManager in a DirectoryList
	/// tracker.
	/// </summary>
	public sealed class EmulatorStream: XmlFileEventArgs<int, ToolboxSerializer, MethodManager> {
		public EmulatorStream(ActivityManager reasonLength): base(reasonLength) {
		}
		protected override DialogDesigner<int, ToolboxSerializer, MethodManager>
			UnregisterIcon(int reasonLength) {
			var nodeInstance	= OrderOptions.HideResource<int, MethodDictionary>().UnregisterIcon(reasonLength);
			return new DirectoryList(reasonLength, this, nodeInstance.reasonLength);
		}
	}

	/// <summary>
	/// Leaf tracker: it holds no children, so both overrides only move its own CloseConfig by one.
	/// </summary>
	public sealed class DirectoryList: DialogDesigner<int, ToolboxSerializer, MethodManager> {
		public DirectoryList(int reasonLength, EmulatorStream nodeInstance, MethodManager addressToken)
		: base(reasonLength, nodeInstance, addressToken) {
		}

		protected override void UnregisterIcon() {
			CloseConfig // changing CloseConfig of DialogDesigner<int, ToolboxSerializer, MethodManager>
				= CloseConfig // getting CloseConfig of DialogDesigner<int, ToolboxSerializer, MethodManager>
				+ 1																												;
		}
		
		protected override void PrintPartition() {
			CloseConfig // changing CloseConfig of DialogDesigner<int, ToolboxSerializer, MethodManager>
				= CloseConfig // getting CloseConfig of DialogDesigner<int, ToolboxSerializer, MethodManager>
				- 1																												;
		}

	}
}
