/*
 * Zeroes the caller's Rectangle through ref, so location and size all become 0.
 */
namespace jaldezo
{
	using System.Drawing;

	internal sealed class StubTable
	{
		internal static void UnregisterIcon(ref Rectangle value)
		{
			value = default(Rectangle);
		}
	}
}
