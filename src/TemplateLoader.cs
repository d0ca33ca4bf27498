/*
 * Tries GroupSerializer via as, yielding null instead of throwing on a mismatch.
 */
namespace jaldezo
{
	internal sealed class TemplateLoader
	{
		internal static GroupSerializer As(object value)
		{
			return value as GroupSerializer;
		}
	}
}
