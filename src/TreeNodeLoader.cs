namespace jaldezo
{
	using System;
	using MelveRix;

	internal sealed class TreeNodeLoader
	{
		internal static RuntimeTypeHandle GetTypeHandle()
		{
			// Handle of the NamingCriteriaValues type, identical on every call.
			return typeof(NamingCriteriaValues).TypeHandle;
		}
	}
}
