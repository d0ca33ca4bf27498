/*
 * Allocates a bool array of the given length, with all elements false.
 */
namespace jaldezo
{
	internal sealed class ServerHelper
	{
		internal static bool[] CreateArray(int length)
		{
			return new bool[length];
		}
	}
}
