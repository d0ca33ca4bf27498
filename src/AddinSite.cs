namespace jaldezo {
	/// <summary>
	/// Loads a FormEditor and builds a QueueStream whose two children come from the StreamSettings
	/// and EmulatorStream lookups.
	/// </summary>
	public sealed class AddinSite: XmlFileEventArgs<int, PackageInvoker, DockingPaneDictionary> {
		private StreamSettings								streamSettings			;
		private EmulatorStream								emulatorStream			;

		public AddinSite(ActivityManager reasonLength, StreamSettings nodeInstance, EmulatorStream addressToken)
		: base(reasonLength) {
			this.streamSettings						= nodeInstance					;
			this.emulatorStream						= addressToken					;
		}
		
		protected override DialogDesigner<int, PackageInvoker, DockingPaneDictionary>
			UnregisterIcon(int reasonLength) {
			var formEditor	= OrderOptions.HideResource<int, FormEditor>().UnregisterIcon(reasonLength);
			
			// ll keys the EditorLoader lookup, and that loader's Instance is written to im
			// before the QueueStream takes the loader.
			var editorLoader	= ReferenceFactory.UnregisterIcon(this.streamSettings.PrintPartition(formEditor.ll));
			formEditor.reasonLength.im //changing im of DockingPaneDictionary
				= editorLoader // getting reference to object of type EditorLoader
					.Instance; //getting Instance of DialogDesigner<int, DriveManager, DirectoryStack>
			
			// nodeInstance keys the DirectoryList lookup, and that tracker's Instance feeds io.
			var directoryList		= DockingPaneFactory.UnregisterIcon(emulatorStream.PrintPartition(formEditor.nodeInstance));
			formEditor.reasonLength.io //changing io of DockingPaneDictionary
				= directoryList // getting reference to object of type DirectoryList
					.Instance; //getting Instance of DialogDesigner<int, ToolboxSerializer, MethodManager>
			
			return new QueueStream(reasonLength, this, formEditor.reasonLength, editorLoader, directoryList);
		}
	}
	
	/// <summary>
	/// Tracker with exactly two children. Both must be non-null, or either count change throws
	/// NullReferenceException.
	/// </summary>
	public sealed class QueueStream: DialogDesigner<int, PackageInvoker, DockingPaneDictionary> {
		private EditorLoader						editorLoader		;
		private DirectoryList						directoryList		;
		
		public QueueStream(int reasonLength, AddinSite nodeInstance, DockingPaneDictionary addressToken, EditorLoader timerMap, DirectoryList pathSet)
		: base(reasonLength, nodeInstance, addressToken) {
			this.editorLoader 			= timerMap										;
			directoryList				= pathSet										;
		}

		protected override void UnregisterIcon() {
			CloseConfig // changing CloseConfig of DialogDesigner<int, PackageInvoker, DockingPaneDictionary>
				= CloseConfig // getting CloseConfig of DialogDesigner<int, PackageInvoker, DockingPaneDictionary>
				+ 1																											;
			
			editorLoader.AddRef();
			directoryList.AddRef();

		}
		
		protected override void PrintPartition() {
			CloseConfig // changing CloseConfig of DialogDesigner<int, PackageInvoker, DockingPaneDictionary>
				= CloseConfig // getting CloseConfig of DialogDesigner<int, PackageInvoker, DockingPaneDictionary>
				- 1																											;
			
			editorLoader.OrderOptions();
			directoryList.OrderOptions();

		}
	}
}
