/*
 * Holds a single public ViewAttribute reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class IconEventArgs {
		public ViewAttribute				reasonLength			;
	}
}
