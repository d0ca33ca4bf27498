/*
 * Returns the NetworkInfo array's length as nuint; a null array throws.
 */
namespace jaldezo
{
	using Android.Net;

	internal sealed class XmlFile
	{
		internal static nuint UnregisterIcon(NetworkInfo[] values)
		{
			return (nuint)values.Length;
		}
	}
}
