namespace jaldezo
{
	internal sealed class RegistryAttribute
	{
		internal static string Combine(string first, string second)
		{
			// A null operand does not throw. For example, Combine("a", null) returns "a".
			return first + second;
		}
	}
}
