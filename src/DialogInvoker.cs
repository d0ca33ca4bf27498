/*
 * Keeps one Android Bundle in static reasonLength, null until assigned.
 */
namespace jaldezo
{
	using MelveRix;
    using System.Security.Cryptography;
	using Android.OS;

	internal sealed class DialogInvoker
    {
		internal static Bundle reasonLength;
    }
}
