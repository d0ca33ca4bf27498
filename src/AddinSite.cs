namespace jaldezo {
	/// <summary>
	/// Loads a FormEditor and builds a QueueStream whose two children come from the StreamSettings
	/// and EmulatorStream lookups.
	/// </summary>
	public sealed class AddinSite: XmlFileEventArgs<int, PackageInvoker, DockingPaneDictionary> {
		private StreamSettings								reasonLength			;
		private EmulatorStream								emulatorStream			;

		public AddinSite(ActivityManager reasonLength, StreamSettings nodeInstance, EmulatorStream addressToken)
		: base(reasonLength) {
			this.reasonLength						= nodeInstance					;
			this.emulatorStream						= addressToken					;
		}
		
		protected override DialogDesigner<int, PackageInvoker, DockingPaneDictionary>
			UnregisterIcon(int reasonLength) {
			var nodeInstance	= OrderOptions.HideResource<int, FormEditor>().UnregisterIcon(reasonLength);
			
			// ll keys the EditorLoader lookup, and that loader's Instance is written to im
			// before the QueueStream takes the loader.
			var addressToken	= ReferenceFactory.UnregisterIcon(this.reasonLength.PrintPartition(nodeInstance.ll));
			nodeInstance.reasonLength.im //changing im of DockingPaneDictionary
				= addressToken // getting reference to object of type EditorLoader
					.Instance; //getting Instance of DialogDesigner<int, DriveManager, DirectoryStack>
			
			// nodeInstance keys the DirectoryList lookup, and that tracker's Instance feeds io.
			var timerMap		= DockingPaneFactory.UnregisterIcon(emulatorStream.PrintPartition(nodeInstance.nodeInstance));
			nodeInstance.reasonLength.io //changing io of DockingPaneDictionary
				= timerMap // getting reference to object of type DirectoryList
					.Instance; //getting Instance of DialogDesigner<int, ToolboxSerializer, MethodManager>
			
			return new QueueStream(reasonLength, this, nodeInstance.reasonLength, addressToken, timerMap);
		}
	}
	
	/// <summary>
	/// Tracker with exactly two children. Both must be non-null, or either count change throws
	/// NullReferenceException.
	/// </summary>
	public sealed class QueueStream: DialogDesigner<int, PackageInvoker, DockingPaneDictionary> {
		private EditorLoader						reasonLength		;
		private DirectoryList						directoryList		;
		
		public QueueStream(int reasonLength, AddinSite nodeInstance, DockingPaneDictionary addressToken, EditorLoader timerMap, DirectoryList pathSet)
		: base(reasonLength, nodeInstance, addressToken) {
			this.reasonLength 			= timerMap										;
			directoryList				= pathSet										;
		}

		protected override void UnregisterIcon() {
			CloseConfig // changing CloseConfig of DialogDesigner<int, PackageInvoker, DockingPaneDictionary>
				= CloseConfig // getting CloseConfig of DialogDesigner<int, PackageInvoker, DockingPaneDictionary>
				+ 1																											;
			
			reasonLength.AddRef();
			directoryList.AddRef();

		}
		
		protected override void PrintPartition() {
			CloseConfig // changing CloseConfig of DialogDesigner<int, PackageInvoker, DockingPaneDictionary>
				= CloseConfig // getting CloseConfig of DialogDesigner<int, PackageInvoker, DockingPaneDictionary>
				- 1																											;
			
			reasonLength.OrderOptions();
			directoryList.OrderOptions();

		}
	}
}
