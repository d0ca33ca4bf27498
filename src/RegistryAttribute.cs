namespace jaldezo
{
	internal sealed class RegistryAttribute
	{
		internal static string UnregisterIcon(string first, string second)
		{
			// A null operand does not throw. For example, UnregisterIcon("a", null) returns "a".
			return first + second;
		}
	}
}
