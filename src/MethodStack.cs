/*
 * Stores a single public string and returns it from UnregisterIcon.
 */
namespace jaldezo
{
    public sealed class MethodStack : DirectoryType
    {
        public string reasonLength;

        public MethodStack() { }

        public string UnregisterIcon => reasonLength;
    }
}
