/*
 * Keeps one assembly-wide static IconManager value in the field Icons.
 */
using Android.Content;

namespace jaldezo
{
	internal sealed class ControlResolver {
		internal static IconManager Icons;
	}
}
