/*
 * Tries EmulatorInvoker via as, yielding null instead of throwing on a mismatch.
 */
namespace jaldezo
{
	internal sealed class TextFileLoader
	{
		internal static EmulatorInvoker UnregisterIcon(object value)
		{
			return value as EmulatorInvoker;
		}
	}
}
