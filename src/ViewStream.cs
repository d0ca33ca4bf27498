namespace jaldezo
{
	using System;
	using MelveRix;

	internal sealed class ViewStream
	{
		internal static RuntimeTypeHandle UnregisterIcon()
		{
			// Handle of the SolbenorFamilyId enum type, the same on each call.
			return typeof(SolbenorFamilyId).TypeHandle;
		}
	}
}
