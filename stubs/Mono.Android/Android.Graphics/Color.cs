// A stand-in for the Android platform (Android.Graphics.Color): an ARGB colour value, as Xamarin's struct.
using System;
using System.Globalization;

namespace Android.Graphics
{
	public struct Color
	{
		int argb;

		public Color(int argb) { this.argb = argb; }
		public Color(int r, int g, int b) : this(r, g, b, 255) { }
		public Color(int r, int g, int b, int a) { argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff); }

		public byte A { get { return (byte)(argb >> 24); } set { argb = (argb & 0x00ffffff) | value << 24; } }

		public static Color Argb(int alpha, int red, int green, int blue) { return new Color(red, green, blue, alpha); }
		public static Color Rgb(int red, int green, int blue) { return new Color(red, green, blue); }

		// "#RRGGBB" or "#AARRGGBB", as Android's parseColor.
		public static Color ParseColor(string colorString)
		{
			if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9))
			{
				uint value;
				if (uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
					return new Color((int)(colorString.Length == 7 ? value | 0xff000000 : value));
			}
			throw new ArgumentException("Unknown color: " + colorString);
		}

		public static implicit operator int(Color color) { return color.argb; }

		public static Color Transparent { get { return new Color(0); } }
		public static Color Black { get { return new Color(unchecked((int)0xff000000)); } }
		public static Color White { get { return new Color(unchecked((int)0xffffffff)); } }
		public static Color Red { get { return new Color(unchecked((int)0xffff0000)); } }
		public static Color Green { get { return new Color(unchecked((int)0xff008000)); } }
		public static Color Blue { get { return new Color(unchecked((int)0xff0000ff)); } }
		public static Color Cyan { get { return new Color(unchecked((int)0xff00ffff)); } }
		public static Color Magenta { get { return new Color(unchecked((int)0xffff00ff)); } }
		public static Color Yellow { get { return new Color(unchecked((int)0xffffff00)); } }
		public static Color Gray { get { return new Color(unchecked((int)0xff808080)); } }
		public static Color Pink { get { return new Color(unchecked((int)0xffffc0cb)); } }
		public static Color DarkBlue { get { return new Color(unchecked((int)0xff00008b)); } }
		public static Color DarkCyan { get { return new Color(unchecked((int)0xff008b8b)); } }
		public static Color DarkRed { get { return new Color(unchecked((int)0xff8b0000)); } }
		public static Color LimeGreen { get { return new Color(unchecked((int)0xff32cd32)); } }
	}
}
