/*
 * Returns true only when first is strictly earlier than second, the mirror of SymbolDesigner.
 */
namespace jaldezo
{
	using System;

	internal sealed class TextFileSerializer
	{
		internal static bool UnregisterIcon(DateTime first, DateTime second)
		{
			return first < second;
		}
	}
}
