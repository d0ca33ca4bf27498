/*
 * Casts an object to HttpWebResponse; null passes through, and other types throw.
 */
namespace jaldezo
{
	using System.Net;

	internal sealed class ServerLayout
	{
		internal static HttpWebResponse Cast(object value)
		{
			return (HttpWebResponse)value;
		}
	}
}
