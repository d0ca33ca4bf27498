/*
 * Wraps an arbitrary managed object in a Java.Lang.Object, kept read-only in wrappedValue.
 */
namespace jaldezo
{
	public class PathSettings : Java.Lang.Object
	{
		public readonly object wrappedValue;

		public PathSettings(object value)
		{
			wrappedValue = value;
		}
	}
}
