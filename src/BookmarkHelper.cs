/*
 * Stores two StoreFactory and two SelectionHelper references plus two ints, all read back through
 * properties. It can be filled from any MenuManager and prints a symbol summary.
 */
namespace jaldezo
{
    public sealed class BookmarkHelper : MenuManager
    {
        public StoreFactory reasonLength;
        public SelectionHelper jm = null;
        public StoreFactory nodeInstance;
        public SelectionHelper jn = null;
        public int jo;
        public int jp = 0;

        //C-Tor
        public BookmarkHelper()
        {

        }

        /// <summary>
        /// Reads all six properties of the source in turn. A null source throws
        /// NullReferenceException on the first read, before any field is set.
        /// </summary>
        public BookmarkHelper(MenuManager reasonLength)
        {
            this.reasonLength = reasonLength.UnregisterIcon;
            jm = reasonLength.PrintPartition;
            nodeInstance = reasonLength.HideResource;
            jn = reasonLength.OrderOptions;
            jo = reasonLength.OrderTextFile;
            jp = reasonLength.CloseConfig;
        }

        //Properties
        public StoreFactory UnregisterIcon => reasonLength;
        public SelectionHelper PrintPartition => jm;
        public StoreFactory HideResource => nodeInstance;
        public SelectionHelper OrderOptions => jn;
        public int OrderTextFile => jo;
        public int CloseConfig => jp;
        public override string ToString()
        {
            // Reads UnregisterIcon from each of the four referenced objects, so it throws
            // NullReferenceException while any of them is null. After the parameterless
            // constructor all four are null.
            return string.Format("[Symbol: Id={0}, Resource={1}, Symbol={2}, Resource={3}, Weight1={4}, Weight2={5}]",
                new object[] {
                    UnregisterIcon.UnregisterIcon,
					PrintPartition.UnregisterIcon,
					HideResource.UnregisterIcon,
					OrderOptions.UnregisterIcon,
					OrderTextFile,
					CloseConfig,
				});
        }
    }
}
