/*
 * For an int key, loads a ViewLayout through the shared HideResource lookup and wraps its Emulator
 * in a new ProcessProvider.
 */
namespace jaldezo {
	public sealed class StreamOptions: XmlFileEventArgs<int, MenuItemProvider, Emulator> {
		public StreamOptions(ActivityManager activityManager): base(activityManager) {
		}
		protected override DialogDesigner<int, MenuItemProvider, Emulator>
			UnregisterIcon(int reasonLength) {
			var viewLayout	= OrderOptions.HideResource<int, ViewLayout>().UnregisterIcon(reasonLength);
			return new ProcessProvider(reasonLength, this, viewLayout.reasonLength);
		}
	}
}
