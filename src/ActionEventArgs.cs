/*
 * Keeps one assembly-wide static ServerAttribute value in the field reasonLength.
 */
namespace jaldezo
{
	internal sealed class ActionEventArgs
    {
		internal static ServerAttribute reasonLength;
	}
}
