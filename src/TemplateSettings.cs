/*
 * Casts an object to a regex Match; null passes through, and other types throw.
 */
namespace jaldezo
{
	using System.Text.RegularExpressions;

	internal sealed class TemplateSettings
	{
		internal static Match Cast(object value)
		{
			return (Match)value;
		}
	}
}
