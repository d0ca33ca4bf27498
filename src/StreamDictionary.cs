/*
 * Zeroes the caller's Size through ref, so width and height become 0.
 */
namespace jaldezo
{
	using System.Drawing;

	internal sealed class StreamDictionary
	{
		internal static void UnregisterIcon(ref Size value)
		{
			value = default(Size);
		}
	}
}
