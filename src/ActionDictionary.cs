/*
 * Keeps one assembly-wide static HttpWebRequest in reasonLength, null until assigned.
 */
namespace jaldezo
{
    using System.Net;

    internal sealed class ActionDictionary
    {
        internal static HttpWebRequest reasonLength;
    }
}
