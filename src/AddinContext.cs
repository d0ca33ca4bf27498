/*
 * Keeps one static ControlService reference for the assembly, null until assigned.
 */
namespace jaldezo {
    using MelveRix;

	internal sealed class AddinContext {
		internal static ControlService reasonLength;
	}
}
