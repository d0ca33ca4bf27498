/*
 * Keeps one assembly-wide static EventWaitHandle in reasonLength, null until assigned.
 */
using System.Threading;

namespace jaldezo
{
	internal sealed class ActivatorDesigner
	{
		internal static EventWaitHandle reasonLength;
	}
}
