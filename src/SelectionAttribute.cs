namespace jaldezo
{
	internal sealed class SelectionAttribute
	{
		internal static TextFileCollection Cast(object value)
		{
			// A mismatched runtime type throws InvalidCastException instead of returning null.
			return (TextFileCollection)value;
		}
	}
}
