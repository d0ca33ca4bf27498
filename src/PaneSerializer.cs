namespace jaldezo {
	/// <summary>
	/// Loads an Outline for a DeviceList key and builds a FileDictionary that tracks it along with
	/// one child tracker for each panels and banks entry.
	/// </summary>
	public sealed class PaneSerializer: XmlFileEventArgs<DeviceList, NetworkContext, RegistryType> {
		private DialogTable								reasonLength			;
		
		public PaneSerializer(ActivityManager reasonLength, DialogTable nodeInstance): base(reasonLength) {
			this.reasonLength				= nodeInstance									;
		}
		
		protected override DialogDesigner<DeviceList, NetworkContext, RegistryType>
			UnregisterIcon(DeviceList key) {
			var outline				= OrderOptions.HideResource<DeviceList, Outline>().UnregisterIcon(key);

			// Slot i is filled from ln[i], and that child's HideResource goes into panels[i].kd, so ln
			// and panels are paired by position.
			var timerMap					= MenuQueue.UnregisterIcon(MethodCollection.UnregisterIcon(outline.reasonLength.panels));
			for (int i = 0; i != TextFileToken.UnregisterIcon(timerMap); ++ i) {
				timerMap[i]					= DomainSite.UnregisterIcon(this.reasonLength.PrintPartition(outline.ln[i]));
				outline.reasonLength.panels[i].kd	= timerMap[i].HideResource;
			}
			
			// Same pairing for banks: slot i comes from nodeInstance[i], and its HideResource is
			// written to banks[i].jg.
			var pathSet					= MenuQueue.UnregisterIcon(outline.reasonLength.banks.Count);
			for (int i = 0; i != TextFileToken.UnregisterIcon(pathSet); ++ i) {
				pathSet[i]					= DomainSite.UnregisterIcon(this.reasonLength.PrintPartition(outline.nodeInstance[i]));
				outline.reasonLength.banks[i].jg	= pathSet[i].HideResource;
			}
			
			
			// The child arrays are handed over so that every count change reaches them.
			return new FileDictionary(key, this, outline.reasonLength, timerMap, pathSet);
		}

	}

	
	
	/// <summary>
	/// Tracker for a DeviceList item that forwards each count change to both child arrays, the
	/// panels-side array first.
	/// </summary>
	public sealed class FileDictionary: DialogDesigner<DeviceList, NetworkContext, RegistryType> {
		private ProcessSettings[]						reasonLength			;
		private ProcessSettings[]						nodeInstance			;
		
		public FileDictionary(DeviceList reasonLength, PaneSerializer nodeInstance, RegistryType addressToken, ProcessSettings[] timerMap, ProcessSettings[] pathSet)
		: base(reasonLength, nodeInstance, addressToken) {
			this.reasonLength				= timerMap					;
			this.nodeInstance				= pathSet					;
		}
		
		protected override void UnregisterIcon() {
			CloseConfig // changing CloseConfig of DialogDesigner<DeviceList, NetworkContext, RegistryType>
				= CloseConfig // getting CloseConfig of DialogDesigner<DeviceList, NetworkContext, RegistryType>
				+ 1																													;
			
			for (int i = 0; i != TextFileToken.UnregisterIcon(this.reasonLength); ++ i) {
				this.reasonLength[i].AddRef();
			}

			for (int i = 0; i != TextFileToken.UnregisterIcon(this.nodeInstance); ++ i) {
				this.nodeInstance[i].AddRef();
			}
		}
		
		protected override void PrintPartition() {
			CloseConfig // changing CloseConfig of DialogDesigner<DeviceList, NetworkContext, RegistryType>
				= CloseConfig // getting CloseConfig of DialogDesigner<DeviceList, NetworkContext, RegistryType>
				- 1																													;
			
			for (int i = 0; i != TextFileToken.UnregisterIcon(this.reasonLength); ++ i) {
				this.reasonLength[i].OrderOptions();
			}
			
			for (int i = 0; i != TextFileToken.UnregisterIcon(this.nodeInstance); ++ i) {
				this.nodeInstance[i].OrderOptions();
			}

		}
	}
		
}
