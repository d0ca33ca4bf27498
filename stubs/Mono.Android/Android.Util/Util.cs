// Stand-in for the Android platform (Mono.Android): Android.Util. DisplayMetrics holds fixed plain values
// (a 1280x800 screen at density 1, 160 dpi).
namespace Android.Util
{
	public interface IAttributeSet : Android.Runtime.IJavaObject { }

	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2,
		Pt = 3,
		In = 4,
		Mm = 5,
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; } = 1280;
		public int HeightPixels { get; } = 800;
		public float Density { get; } = 1f;
		public float ScaledDensity { get; } = 1f;
		public float Xdpi { get; } = 160f;
		public float Ydpi { get; } = 160f;
	}

	public static class Patterns
	{
		// Android's EMAIL_ADDRESS pattern (its "\\_" and "\\%" written plain, as .NET's regex wants).
		public static Java.Util.Regex.Pattern EmailAddress { get; } = Java.Util.Regex.Pattern.Compile(
			"[a-zA-Z0-9\\+\\._%\\-\\+]{1,256}" +
			"\\@" +
			"[a-zA-Z0-9][a-zA-Z0-9\\-]{0,64}" +
			"(" +
				"\\." +
				"[a-zA-Z0-9][a-zA-Z0-9\\-]{0,25}" +
			")+");
	}
}
