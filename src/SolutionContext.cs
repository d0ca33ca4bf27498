/*
 * Resets the caller's DateTime variable through ref to default(DateTime), which equals
 * DateTime.MinValue.
 */
namespace jaldezo
{
	using System;

	internal sealed class SolutionContext
	{
		internal static void UnregisterIcon(ref DateTime value)
		{
			value = default(DateTime);
		}
	}
}
