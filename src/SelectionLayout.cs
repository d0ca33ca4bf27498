/*
 * Returns the runtime type handle of PathQueue, identical on every call.
 */
namespace jaldezo
{
	using System;

	internal sealed class SelectionLayout
	{
		internal static RuntimeTypeHandle UnregisterIcon()
		{
			return typeof(PathQueue).TypeHandle;
		}
	}
}
