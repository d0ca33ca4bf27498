/*
 * Returns a new string array of the given length, all elements null; a negative length throws.
 */
namespace jaldezo
{
	internal sealed class RegistryConverter
	{
		internal static string[] UnregisterIcon(int length)
		{
			return new string[length];
		}
	}
}
