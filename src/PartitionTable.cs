/*
 * Holds a DirectoryStack and a public int array, lm.
 */
namespace jaldezo {
	public sealed class PartitionTable {
		public DirectoryStack				reasonLength		;
		public int[]							lm			;
	}
}
