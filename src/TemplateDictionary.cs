/*
 * Casts an object to ToolboxSite; a value of another type throws.
 */
namespace jaldezo
{
	internal sealed class TemplateDictionary
	{
		internal static ToolboxSite UnregisterIcon(object value)
		{
			return (ToolboxSite)value;
		}
	}
}
