/*
 * Converts with as, so it returns null instead of throwing when value is not a ViewSerializer.
 */
namespace jaldezo
{
	internal sealed class SolutionTable
	{
		internal static ViewSerializer As(object value)
		{
			return value as ViewSerializer;
		}
	}
}
