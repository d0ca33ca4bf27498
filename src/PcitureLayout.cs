/*
 * Holds a single public BookmarkInvoker reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class PcitureLayout {
		public BookmarkInvoker				reasonLength			;
	}
}
