/*
 * Holds a single public MethodManager reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class MethodDictionary {
		public MethodManager				reasonLength	;
	}
}
