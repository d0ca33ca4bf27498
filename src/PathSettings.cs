namespace jaldezo
{
	/// <summary>
	/// Wraps any managed value in a Java.Lang.Object so it can be held where Android expects a Java
	/// object.
	/// </summary>
	public class PathSettings : Java.Lang.Object
	{
		public readonly object reasonLength;

		public PathSettings(object value)
		{
			reasonLength = value;
		}
	}
}
