// Stand-in for the Android platform (Mono.Android): the Java.Lang types the app names.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
	public interface ICharSequence : IJavaObject, IEnumerable<char> { }

	public sealed class Class : Object
	{
		readonly Type type;
		internal Class(Type type) { this.type = type; }
		public string SimpleName { get { return type.Name; } }
	}

	public abstract class Number : Object
	{
		internal Number(object value) : base(value) { }
	}

	public sealed class Integer : Number
	{
		public Integer(int value) : base(value) { }
		public int IntValue() { return (int)Unwrap(); }
	}

	public sealed class String : Object, ICharSequence
	{
		public String(string value) : base(value ?? "") { }
		public IEnumerator<char> GetEnumerator() { return ToString().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class Throwable : System.Exception, IJavaObject
	{
		public Throwable(string message) : base(message) { }
		System.Exception managed;
		// A managed exception as the Java side sees it; its text is the managed one's.
		public static Throwable FromException(System.Exception e) { return e as Throwable ?? new Throwable(e.Message) { managed = e }; }
		public override string ToString() { return managed != null ? managed.ToString() : base.ToString(); }
		public void Dispose() { }
	}

	public class Exception : Throwable
	{
		public Exception(string message) : base(message) { }
	}

	public class RuntimeException : Exception
	{
		public RuntimeException(string message) : base(message) { }
	}

	public class Thread : Object
	{
		public interface IUncaughtExceptionHandler : IJavaObject
		{
			void UncaughtException(Thread t, Throwable e);
		}

		// The host reads this to route an unhandled exception the way Android would.
		public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler { get; set; }
	}
}
