/*
 * Casts an object to RadioGroup; null passes through, and other types throw.
 */
namespace jaldezo
{
	using Android.Widget;

	internal sealed class SolutionCollection
	{
		internal static RadioGroup Cast(object value)
		{
			return (RadioGroup)value;
		}
	}
}
