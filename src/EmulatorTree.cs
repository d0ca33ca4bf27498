/*
 * Holds a single public ComponentScope reference in the field reasonLength.
 */
namespace jaldezo {
	public  sealed class EmulatorTree {
		public ComponentScope				reasonLength				;
	}
}
