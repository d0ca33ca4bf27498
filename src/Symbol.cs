/*
 * Casts an object to Android ClipboardManager; null passes through, and other types throw.
 */
namespace jaldezo
{
	using Android.Content;

	internal sealed class Symbol
	{
		internal static ClipboardManager UnregisterIcon(object value)
		{
			return (ClipboardManager)value;
		}
	}
}
