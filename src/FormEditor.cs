/*
 * Holds a DockingPaneDictionary plus two int keys, ll and nodeInstance, starting at zero.
 */
namespace jaldezo {
	public sealed class FormEditor {
		public DockingPaneDictionary				reasonLength	;
		public int									ll				= 0;
		public int									nodeInstance	= 0;
	}
}
