/*
 * Allocates a View array of the given length; elements start null, and a negative length throws.
 */
namespace jaldezo
{
	using Android.Views;

	internal sealed class RegistryManager
	{
		internal static View[] CreateArray(int length)
		{
			return new View[length];
		}
	}
}
