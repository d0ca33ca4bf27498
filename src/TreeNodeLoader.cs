/*
 * Returns the runtime type handle of NamingCriteriaValues, the same on every call.
 */
namespace jaldezo
{
	using System;
	using MelveRix;

	internal sealed class TreeNodeLoader
	{
		internal static RuntimeTypeHandle UnregisterIcon()
		{
			return typeof(NamingCriteriaValues).TypeHandle;
		}
	}
}
