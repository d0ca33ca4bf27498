/*
 * Holds two ints and a symmetry value. Each is read back through its own property, and the class
 * has no other logic.
 */
namespace jaldezo
{
    public sealed class AspectAttribute : ConfigStream
    {
        public int reasonLength;
        public int nodeInstance;
        public MelveRix.Symmetry ia;

        //Properties
        public int UnregisterIcon => reasonLength;
        public int PrintPartition => nodeInstance;
        public MelveRix.Symmetry HideResource => ia;
    }
}
