namespace jaldezo
{
	internal sealed class StubConverter
	{
		internal static nuint GetLength(byte[] values)
		{
			// Array length is never negative, so the nuint cast cannot wrap; a null array throws.
			return (nuint)values.Length;
		}
	}
}
