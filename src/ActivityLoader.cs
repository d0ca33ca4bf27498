/*
 * Interface exposing one read-only string, UnregisterIcon, supplied by implementers.
 */
namespace jaldezo
{
    public interface ActivityLoader
    {
        string UnregisterIcon { get; }
    }
}
