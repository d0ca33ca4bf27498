/*
 * Holds a single public WindowHelper reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class ServerContext {
		public WindowHelper reasonLength;
	}
}
