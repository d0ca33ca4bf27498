/*
 * Unboxes a double; a boxed int or null throws rather than converting.
 */
namespace jaldezo
{
	internal sealed class ToolboxStream
	{
		internal static double Cast(object value)
		{
			return (double)value;
		}
	}
}
