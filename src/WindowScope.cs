/*
 * Joins the parts in order, with null elements counting as empty, so {"a", null, "b"} gives "ab";
 * a null array throws.
 */
namespace jaldezo
{
	internal sealed class WindowScope
	{
		internal static string UnregisterIcon(string[] parts)
		{
			return string.Concat(parts);
		}
	}
}
