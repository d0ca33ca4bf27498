/*
 * Keeps one assembly-wide static NetworkManager value in the field reasonLength.
 */
using Android.Content;
using Android.Widget;

namespace jaldezo
{
	internal sealed class FunctionInfo
	{
		internal static NetworkManager reasonLength;
	}
}
