// A stand-in for the Android platform (Android.Graphics): nothing is drawn here. Bitmaps keep their size and config,
// paints, paths, matrices and typefaces keep what they are given, and a canvas keeps its bitmap and save count.
using System;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		public sealed class Config : Java.Lang.Object
		{
			readonly string name;
			Config(string name) { this.name = name; }
			public static Config Argb8888 { get; } = new Config("ARGB_8888");
			public override string ToString() { return name; }
		}

		Bitmap(int width, int height, Config config) { Width = width; Height = height; BitmapConfig = config; }

		public int Width { get; private set; }
		public int Height { get; private set; }
		public Config BitmapConfig { get; private set; }
		public int EraseColorValue { get; private set; }

		public void EraseColor(int color) { EraseColorValue = color; }

		public static Bitmap CreateBitmap(int width, int height, Config config)
		{
			if (width <= 0 || height <= 0) throw new ArgumentException("width and height must be > 0");
			return new Bitmap(width, height, config);
		}

		// The matrix's scale sets the size of the new bitmap.
		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			float sx = m != null ? Math.Abs(m.ScaleX) : 1, sy = m != null ? Math.Abs(m.ScaleY) : 1;
			return CreateBitmap((int)Math.Round(width * sx), (int)Math.Round(height * sy), source.BitmapConfig);
		}

		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			return CreateBitmap(dstWidth, dstHeight, src.BitmapConfig);
		}

		internal static Bitmap Decoded(int width, int height) { return new Bitmap(width, height, Config.Argb8888); }
	}

	// Reads the size from a PNG or JPEG header; other data gives null, as Android does for data it cannot decode.
	public static class BitmapFactory
	{
		public static Bitmap DecodeStream(Stream stream)
		{
			var data = new MemoryStream();
			stream.CopyTo(data);
			byte[] b = data.ToArray();
			if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
				return Bitmap.Decoded(BigEndian(b, 16), BigEndian(b, 20));
			if (b.Length >= 4 && b[0] == 0xff && b[1] == 0xd8)
			{
				int i = 2;
				while (i + 9 < b.Length && b[i] == 0xff)
				{
					byte marker = b[i + 1];
					if (marker >= 0xc0 && marker <= 0xcf && marker != 0xc4 && marker != 0xc8 && marker != 0xcc)
						return Bitmap.Decoded(b[i + 7] << 8 | b[i + 8], b[i + 5] << 8 | b[i + 6]);
					i += 2 + (b[i + 2] << 8 | b[i + 3]);
				}
			}
			return null;
		}

		static int BigEndian(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
	}

	public class Canvas : Java.Lang.Object
	{
		int saveCount = 1;

		public Canvas() { }
		public Canvas(Bitmap bitmap) { Bitmap = bitmap; }

		public Bitmap Bitmap { get; private set; }

		public int Save() { return saveCount++; }
		public void Restore() { if (saveCount > 1) saveCount--; }
		public void Rotate(float degrees) { }
		public void Translate(float dx, float dy) { }

		public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
		public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
		public void DrawColor(Color color) { }
		public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
		public void DrawPath(Path path, Paint paint) { }
		public void DrawRect(Rect r, Paint paint) { }
		public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
		public void DrawText(string text, float x, float y, Paint paint) { }
	}

	public class Paint : Java.Lang.Object
	{
		public sealed class Style : Java.Lang.Object
		{
			Style() { }
			public static Style Fill { get; } = new Style();
			public static Style Stroke { get; } = new Style();
		}

		public sealed class Align : Java.Lang.Object
		{
			Align() { }
			public static Align Left { get; } = new Align();
			public static Align Center { get; } = new Align();
			public static Align Right { get; } = new Align();
		}

		public Paint() { }

		public int Alpha { get; set; } = 255;
		public bool AntiAlias { get; set; }
		public Color Color { get; set; } = Color.Black;
		public bool FilterBitmap { get; set; }
		public float StrokeWidth { get; set; }
		public bool SubpixelText { get; set; }
		public Align TextAlign { get; set; } = Align.Left;
		public float TextSize { get; set; } = 12;
		public Style PaintStyle { get; private set; } = Style.Fill;
		public Typeface Typeface { get; private set; }
		public ColorFilter ColorFilter { get; private set; }

		public void SetStyle(Style style) { PaintStyle = style; }
		public Typeface SetTypeface(Typeface typeface) { Typeface = typeface; return typeface; }
		public ColorFilter SetColorFilter(ColorFilter filter) { ColorFilter = filter; return filter; }

		// A plain estimate: each character is half the text size wide, the text is one text size high above the baseline.
		public void GetTextBounds(string text, int start, int end, Rect bounds)
		{
			bounds.Set(0, -(int)Math.Round(TextSize), (int)Math.Round((end - start) * TextSize / 2), 0);
		}
	}

	public class Path : Java.Lang.Object
	{
		public Path() { }

		public bool IsEmpty { get; private set; } = true;

		public void MoveTo(float x, float y) { IsEmpty = false; }
		public void LineTo(float x, float y) { IsEmpty = false; }
		public void CubicTo(float x1, float y1, float x2, float y2, float x3, float y3) { IsEmpty = false; }
		public void Close() { }
		public void Reset() { IsEmpty = true; }
	}

	public class Matrix : Java.Lang.Object
	{
		public Matrix() { }

		public float ScaleX { get; private set; } = 1;
		public float ScaleY { get; private set; } = 1;

		public bool PreScale(float sx, float sy) { ScaleX *= sx; ScaleY *= sy; return true; }
	}

	public sealed class Rect : Java.Lang.Object
	{
		public Rect() { }
		public Rect(int left, int top, int right, int bottom) { Set(left, top, right, bottom); }

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }

		public int Width() { return Right - Left; }

		public void Set(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	public class Typeface : Java.Lang.Object
	{
		Typeface(string family, TypefaceStyle style) { Family = family; Style = style; }

		public string Family { get; private set; }
		public TypefaceStyle Style { get; private set; }

		public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);
		public static Typeface SansSerif { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);
		public static Typeface Monospace { get; } = new Typeface("monospace", TypefaceStyle.Normal);

		public static Typeface Create(Typeface family, TypefaceStyle style) { return new Typeface((family ?? Default).Family, style); }

		public static Typeface CreateFromAsset(AssetManager mgr, string path)
		{
			// As on Android, a font that is not among the assets can't be made.
			try { mgr.Open(path).Dispose(); }
			catch (Java.IO.FileNotFoundException) { throw new Java.Lang.RuntimeException("Font asset not found " + path); }
			return new Typeface(path, TypefaceStyle.Normal);
		}
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	public class ColorFilter : Java.Lang.Object
	{
		internal ColorFilter() { }
	}

	public class ColorMatrix : Java.Lang.Object
	{
		public ColorMatrix() { Array = new float[] { 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 1, 0 }; }
		public ColorMatrix(float[] src) { Array = (float[])src.Clone(); }

		public float[] Array { get; private set; }

		public void SetSaturation(float sat)
		{
			float invSat = 1 - sat, r = 0.213f * invSat, g = 0.715f * invSat, b = 0.072f * invSat;
			Array = new float[] { r + sat, g, b, 0, 0, r, g + sat, b, 0, 0, r, g, b + sat, 0, 0, 0, 0, 0, 1, 0 };
		}

		// this = postmatrix * this, on 4x5 colour matrices.
		public void PostConcat(ColorMatrix postmatrix)
		{
			float[] a = postmatrix.Array, b = Array, r = new float[20];
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 5; j++)
				{
					float v = j == 4 ? a[i * 5 + 4] : 0;
					for (int k = 0; k < 4; k++) v += a[i * 5 + k] * b[k * 5 + j];
					r[i * 5 + j] = v;
				}
			Array = r;
		}
	}

	public class ColorMatrixColorFilter : ColorFilter
	{
		public ColorMatrixColorFilter(ColorMatrix matrix) { Matrix = new ColorMatrix(matrix.Array); }

		public ColorMatrix Matrix { get; private set; }
	}
}
