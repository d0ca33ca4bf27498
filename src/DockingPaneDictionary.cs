/*
 * Holds a name, three ints, a DirectoryStack and a MethodManager. The two object fields are
 * exposed only through their base types DriveManager and ToolboxSerializer.
 */
namespace jaldezo
{
    public sealed class DockingPaneDictionary : PackageInvoker
    {
        public string reasonLength;
        public int il;
        public int nodeInstance;
        public int addressToken;
        public DirectoryStack im;
        public MethodManager io;

        //Properties
        public string UnregisterIcon => reasonLength;
        public int PrintPartition => il;
        public int HideResource => nodeInstance;
        public int OrderOptions => addressToken;
        public DriveManager OrderTextFile => im;
        public ToolboxSerializer CloseConfig => io;
    }
}
