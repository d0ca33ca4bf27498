/*
 * Holds a single public EditorStack reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class AspectSite {
		public EditorStack				reasonLength	;
	}
}
