// A stand-in for the Android platform (Android.Content.Res.Resources): answers from the app's values/ and
// drawable/ (see ResourceTable). Dimensions other than px are scaled by DisplayMetrics.Density.
using System.Globalization;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public Resources(Android.Content.Context context) { }

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

		public string GetString(int id) => ResourceTable.Value(id);

		public Color GetColor(int id) => Color.ParseColor(ResourceTable.Value(id));

		public Drawable GetDrawable(int id) => new BitmapDrawable(BitmapFactory.DecodeStream(ResourceTable.Open(id, ".png")));

		public float GetDimension(int id)
		{
			string value = ResourceTable.Value(id);
			int unit = value.Length;
			while (!char.IsDigit(value[unit - 1])) unit--;
			float number = float.Parse(value.Substring(0, unit), CultureInfo.InvariantCulture);
			return value.Substring(unit) == "px" ? number : number * DisplayMetrics.Density;
		}

		public int GetDimensionPixelSize(int id) => (int)(GetDimension(id) + 0.5f);

		public int GetIdentifier(string name, string defType, string defPackage) => ResourceTable.Identifier(name, defType);

		// A drawable/ image, as Android's BitmapDrawable: its size is the bitmap's.
		sealed class BitmapDrawable : Drawable
		{
			readonly Bitmap bitmap;
			public BitmapDrawable(Bitmap bitmap) { this.bitmap = bitmap; }
			public override int IntrinsicWidth => bitmap.Width;
			public override int IntrinsicHeight => bitmap.Height;
		}
	}
}
