/*
 * Holds the PathLayout that MenuItemStack fills from the database.
 */
namespace jaldezo {
	public sealed class OutlineProvider {
		public PathLayout reasonLength;
	}
}
