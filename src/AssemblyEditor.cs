/*
 * Keeps one static ContextInvoker reference for the assembly, null until assigned.
 */
namespace jaldezo
{
	internal sealed class AssemblyEditor
    {
		internal static ContextInvoker reasonLength;
    }
}
