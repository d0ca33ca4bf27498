/*
 * Casts an object to ActivityResolver; a value of another type throws.
 */
namespace jaldezo
{
	internal sealed class ResourceSite
	{
		internal static ActivityResolver UnregisterIcon(object value)
		{
			return (ActivityResolver)value;
		}
	}
}
