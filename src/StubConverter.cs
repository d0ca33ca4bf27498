/*
 * Returns the byte array's length as nuint; a null array throws.
 */
namespace jaldezo
{
	internal sealed class StubConverter
	{
		internal static nuint UnregisterIcon(byte[] values)
		{
			return (nuint)values.Length;
		}
	}
}
