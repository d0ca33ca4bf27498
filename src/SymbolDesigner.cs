/*
 * Returns true only when first is strictly later than second; equal values give false.
 */
namespace jaldezo
{
	using System;

	internal sealed class SymbolDesigner
	{
		internal static bool UnregisterIcon(DateTime first, DateTime second)
		{
			return first > second;
		}
	}
}
