/*
 * Keeps one static FileOptions reference for the assembly, null until assigned.
 */
namespace jaldezo
{
    using MelveRix;

    internal sealed class FormFactory {
		internal static FileOptions reasonLength;
    }
}
