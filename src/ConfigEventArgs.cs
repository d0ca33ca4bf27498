/*
 * Extension methods that wrap any managed value in a PathSettings Java object and later unwrap
 * such an object back to T, disposing the Java object afterwards.
 */
using System;

namespace jaldezo
{
	public static class ConfigEventArgs
	{
		public static T UnregisterIcon<T>(this Java.Lang.Object value)
		{
			if (value == null)
			{
				return default(T);
			}
			if (Condition.UnregisterIcon(value) == null)
			{
				throw new InvalidOperationException(ServerInvoker.UnregisterIcon(4286));
			}
			try
			{
				// The finally block disposes value even when the cast to T throws
				// InvalidCastException.
				return (T)EmulatorHelper.UnregisterIcon(value).wrappedValue;
			}
			finally
			{
				value.Dispose();
			}
		}

		public static Java.Lang.Object PrintPartition<T>(this T value)
		{
			// Only null references map to null; a value type's default is still wrapped, so
			// PrintPartition(0) returns a PathSettings holding a boxed 0.
			if (object.Equals(value, default(T)) && !typeof(T).IsValueType)
			{
				return null;
			}
			return new PathSettings(value);
		}
	}
}
