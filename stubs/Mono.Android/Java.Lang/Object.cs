// Stand-in for the Android platform (Mono.Android): Java.Lang.Object, the base of every Java-side type.
// Here it is a plain .NET object; a value converted from int/long/float/double/bool/string is wrapped and
// given back by the explicit conversions and by ToString(), as Xamarin's boxing does.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public class Object : IJavaObject, Java.Interop.IJavaPeerable, IDisposable
	{
		readonly object value;

		public Object() { }

		public Object(IntPtr handle, JniHandleOwnership transfer) { }

		internal Object(object value) { this.value = value; }

		public IntPtr Handle { get; private set; } = new IntPtr(1);

		public Class Class { get { return new Class(GetType()); } }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) { Handle = IntPtr.Zero; }

		public override string ToString() { return value != null ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : base.ToString(); }

		public override bool Equals(object obj)
		{
			if (value == null) return base.Equals(obj);
			var other = obj as Object;
			return other != null && value.Equals(other.value);
		}

		public override int GetHashCode() { return value != null ? value.GetHashCode() : base.GetHashCode(); }

		public static Object FromArray<T>(T[] value) { return value == null ? null : new Object(value); }

		public T[] ToArray<T>() { return (T[])value; }

		public static implicit operator Object(int value) { return new Integer(value); }
		public static implicit operator Object(long value) { return new Object(value); }
		public static implicit operator Object(float value) { return new Object(value); }
		public static implicit operator Object(double value) { return new Object(value); }
		public static implicit operator Object(bool value) { return new Object(value); }
		public static implicit operator Object(string value) { return value == null ? null : new String(value); }

		public static explicit operator int(Object value) { return Convert.ToInt32(value.Unwrap()); }
		public static explicit operator long(Object value) { return Convert.ToInt64(value.Unwrap()); }
		public static explicit operator float(Object value) { return Convert.ToSingle(value.Unwrap()); }
		public static explicit operator double(Object value) { return Convert.ToDouble(value.Unwrap()); }
		public static explicit operator bool(Object value) { return Convert.ToBoolean(value.Unwrap()); }
		public static explicit operator string(Object value) { return value?.ToString(); }

		internal object Unwrap() { return value; }
	}
}
