/*
 * Returns the runtime type handle of string, the same on every call.
 */
namespace jaldezo
{
	using System;

	internal sealed class StoreResolver
	{
		internal static RuntimeTypeHandle UnregisterIcon()
		{
			return typeof(string).TypeHandle;
		}
	}
}
