/*
 * Holds one string and reads it back through UnregisterIcon.
 */
namespace jaldezo
{
    public sealed class AddinHelper : ContextResolver
    {
        public string reasonLength;

        //Properties
        public string UnregisterIcon => reasonLength;
    }
}
