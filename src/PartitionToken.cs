/*
 * Holds a single public ConnectionService reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class PartitionToken {
		public ConnectionService			reasonLength			;
	}
}
