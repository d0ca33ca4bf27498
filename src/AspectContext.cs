/*
 * Holds a single public ImageLoader reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class AspectContext {
		public ImageLoader				reasonLength;
	}
}
