/*
 * Allocates an int array of the given length, all zeros; a negative length throws.
 */
namespace jaldezo
{
	internal sealed class TreeNodeTree
	{
		internal static int[] UnregisterIcon(int length)
		{
			return new int[length];
		}
	}
}
