/*
 * Read-only pair of NodeSettings values, UnregisterIcon and PrintPartition.
 */
namespace jaldezo
{
    using Android.Content;
    using Android.Database;
    using MelveRix;

    public interface DomainEventArgs
    {
		NodeSettings UnregisterIcon { get; }
		NodeSettings PrintPartition { get; }
    }
}
