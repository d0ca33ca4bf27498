/*
 * Wraps a string as a ReadOnlySpan<char> by implicit conversion; null gives an empty span.
 */
namespace jaldezo
{
	using System;

	internal sealed class SymbolContext
	{
		internal static ReadOnlySpan<char> UnregisterIcon(string value)
		{
			return value;
		}
	}
}
