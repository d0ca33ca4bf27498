/*
 * Unboxes an int; a boxed long, a boxed short or null throws.
 */
namespace jaldezo
{
	internal sealed class TreeNodeManager
	{
		internal static int Cast(object value)
		{
			return (int)value;
		}
	}
}
