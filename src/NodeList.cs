/*
 * Holds a single public AspectAttribute reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class NodeList {
		public AspectAttribute				reasonLength	;
	}
}
