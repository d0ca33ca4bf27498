/*
 * Keeps one static mutable List of ints, null until assigned.
 */
namespace jaldezo
{
	using System.Collections.Generic;

	internal sealed class EditorType
	{
		internal static List<int> reasonLength;
	}
}
