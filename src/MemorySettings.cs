/*
 * Holds one public string, readable through the UnregisterIcon property.
 */
namespace jaldezo
{
    public sealed class MemorySettings : ActivityLoader
    {
        public string reasonLength;

        public MemorySettings() { }

        public string UnregisterIcon => reasonLength;
    }
}
