namespace jaldezo
{
	internal sealed class TextFileToken
	{
		internal static nuint GetLength(ProcessSettings[] values)
		{
			// Length is non-negative, so the nuint result equals it; a null array throws.
			return (nuint)values.Length;
		}
	}
}
