/*
 * Casts an object to CheckBox; null passes through, and other types throw InvalidCastException.
 */
namespace jaldezo
{
	using Android.Widget;

	internal sealed class ResourceProvider
	{
		internal static CheckBox UnregisterIcon(object value)
		{
			return (CheckBox)value;
		}
	}
}
