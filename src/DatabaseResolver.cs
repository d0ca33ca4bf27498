/*
 * Holds the Android Context in one static field, CurrentContext, null until assigned.
 */
using Android.Content;

namespace jaldezo
{
	internal sealed class DatabaseResolver {
		internal static Context CurrentContext;
	}
}
