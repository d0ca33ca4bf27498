/*
 * Wraps one public string exposed through UnregisterIcon.
 */
namespace jaldezo
{
    public sealed class OutlineAttribute : ConnectionSet
    {
        public string reasonLength;

        public OutlineAttribute() { }

        public string UnregisterIcon => reasonLength;
    }
}
