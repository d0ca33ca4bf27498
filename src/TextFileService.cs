/*
 * Casts an object to Android ImageView; null passes through, and other types throw.
 */
namespace jaldezo
{
	using Android.Widget;

	internal sealed class TextFileService
	{
		internal static ImageView UnregisterIcon(object value)
		{
			return (ImageView)value;
		}
	}
}
