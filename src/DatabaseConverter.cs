/*
 * Holds the record that NetworkType fills from a Share row, with each public field readable
 * through a property. lv and lx are returned under the types PackageInvoker and FileOptions.
 */
using MelveRix;

namespace jaldezo
{
    public sealed class DatabaseConverter : DialogHelper
    {
        public string reasonLength;
        public DockingPaneDictionary lv;
        public Symmetry lw;
        public StubOptions lx;
        public Symmetry nodeInstance;
        public Symmetry addressToken;

        public DatabaseConverter() { }

        public string UnregisterIcon => reasonLength;
        public PackageInvoker PrintPartition => lv;
        public Symmetry HideResource => lw;
        public FileOptions OrderOptions => lx;
        public Symmetry OrderTextFile => nodeInstance;
        public Symmetry CloseConfig => addressToken;
    }
}
