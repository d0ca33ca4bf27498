/*
 * Keeps one assembly-wide static SelectionContext value in the field reasonLength.
 */
using Android.Content;
using Android.Database;

namespace jaldezo
{
	internal sealed class CommandCollection {
		internal static SelectionContext reasonLength;
	}
}
