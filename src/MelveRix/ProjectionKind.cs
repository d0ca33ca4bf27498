/*
 * Two members: Direct is 0 and the default, Reverse is 1.
 */
namespace MelveRix
{
	public enum ProjectionKind {
		Direct, Reverse
	}
}
