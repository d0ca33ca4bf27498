// Stand-in for the Android platform (Mono.Android): Java.Lang.Object, the base of every Java-side type.
// Here it is a plain .NET object; a value converted from int or string is wrapped and given back by the
// explicit int conversion and by ToString(), as Xamarin's boxing does.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public class Object : IJavaObject, Java.Interop.IJavaPeerable, IDisposable
	{
		readonly object value;

		public Object() { }

		internal Object(object value) { this.value = value; }

		public Class Class { get { return new Class(GetType()); } }

		public void Dispose() { }

		public override string ToString() { return value != null ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : base.ToString(); }

		public static Object FromArray<T>(T[] value) { return value == null ? null : new Object(value); }

		public T[] ToArray<T>() { return (T[])value; }

		public static implicit operator Object(int value) { return new Integer(value); }
		public static implicit operator Object(string value) { return value == null ? null : new String(value); }

		public static explicit operator int(Object value) { return Convert.ToInt32(value.Unwrap()); }

		internal object Unwrap() { return value; }
	}
}
