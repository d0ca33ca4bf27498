/*
 * Casts an object to IconHelper; a value of another type throws.
 */
namespace jaldezo
{
	internal sealed class StoreScope
	{
		internal static IconHelper Cast(object value)
		{
			return (IconHelper)value;
		}
	}
}
