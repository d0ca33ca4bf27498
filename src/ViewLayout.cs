/*
 * Holds the Emulator that StreamOptions passes into each ProcessProvider.
 */
namespace jaldezo {
	public sealed class ViewLayout {
		public Emulator			reasonLength	;
	}
}
