/*
 * Keeps one assembly-wide static StoreFactory value in the field reasonLength.
 */
namespace jaldezo
{
	internal sealed class FormType
	{
		internal static StoreFactory reasonLength;
	}
}
