/*
 * Keeps one assembly-wide static ToolboxEditor value in the field reasonLength.
 */
namespace jaldezo
{
    internal sealed class BuilderInfo
    {
		internal static ToolboxEditor reasonLength;
    }
}
