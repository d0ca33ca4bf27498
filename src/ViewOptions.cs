/*
 * Casts an object to Android TableLayout; null passes through, and other types throw.
 */
namespace jaldezo
{
	using Android.Widget;

	internal sealed class ViewOptions
	{
		internal static TableLayout Cast(object value)
		{
			return (TableLayout)value;
		}
	}
}
