/*
 * Keeps one assembly-wide static TextFileOptions value in the field reasonLength.
 */
namespace jaldezo
{
	internal sealed class FunctionCollection
	{
		internal static TextFileOptions reasonLength;
	}
}
