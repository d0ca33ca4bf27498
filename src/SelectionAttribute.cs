/*
 * Casts an object to TextFileCollection; a value of another type throws.
 */
namespace jaldezo
{
	internal sealed class SelectionAttribute
	{
		internal static TextFileCollection UnregisterIcon(object value)
		{
			return (TextFileCollection)value;
		}
	}
}
