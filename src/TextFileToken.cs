namespace jaldezo
{
	internal sealed class TextFileToken
	{
		internal static int UnregisterIcon(ProcessSettings[] values)
		{
			// A null array throws.
			return values.Length;
		}
	}
}
