/*
 * Derives from ServerSite; the constructor and both methods have empty bodies, so calling them has
 * no effect.
 */
using Android.Content;

namespace jaldezo
{
	internal class BitmapStream : ServerSite
	{
		public BitmapStream(Context context)
		{
		}

		public void UnregisterIcon(string name, bool enabled)
		{
		}

		public void PrintPartition(string name, string first, string second, long value)
		{
		}
	}
}
