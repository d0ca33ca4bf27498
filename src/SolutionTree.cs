/*
 * Holds a single public ServerEventArgs reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class SolutionTree {
		public ServerEventArgs				reasonLength	;
	}
}
