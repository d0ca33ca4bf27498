/*
 * Unboxes an object to NamingCriteriaValues; a null value throws rather than yielding a default.
 */
namespace jaldezo
{
	using MelveRix;

	internal sealed class SymbolList
	{
		internal static NamingCriteriaValues UnregisterIcon(object value)
		{
			return (NamingCriteriaValues)value;
		}
	}
}
