/*
 * Read-only contract of two ints and one bool flag.
 */
namespace jaldezo
{
	public interface DeviceSite
	{
		int UnregisterIcon { get; }
		int PrintPartition { get; }
		bool HideResource { get; }
	}
}
