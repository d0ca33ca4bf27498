/*
 * Holds a single public StubHelper reference in the field reasonLength.
 */
namespace jaldezo {
	public  sealed class ClientToken {
		public StubHelper reasonLength				;
	}
}
