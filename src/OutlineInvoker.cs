/*
 * Holds a single public DatabaseOptions reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class OutlineInvoker {
		public DatabaseOptions reasonLength;
	}
}
