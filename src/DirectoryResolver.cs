/*
 * Keeps one assembly-wide static VectorManager value in the field reasonLength.
 */
namespace jaldezo
{
    using MelveRix;

    internal sealed class DirectoryResolver
    {
        internal static VectorManager reasonLength;
    }
}
