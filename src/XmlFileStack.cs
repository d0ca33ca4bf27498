/*
 * Holds two ints, each read back through its own property, with no other logic.
 */
namespace jaldezo
{
    public sealed class XmlFileStack : TextFileSettings
    {
        public int reasonLength;
        public int nodeInstance;

        //Properties
        public int UnregisterIcon => reasonLength;
        public int PrintPartition => nodeInstance;
    }
}
