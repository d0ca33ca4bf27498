/*
 * Implements ConditionLoader as plain public fields, each returned by a read-only property: six
 * ints, an XmlFileConverter and two ImageProvider instances. In MenuItemService layout,
 * OrderTextFile (pathSet) scales an item's x and CloseConfig (propStoreCache) its y, and Connect
 * (mr) is what its lookup matches.
 */
namespace jaldezo
{
    public sealed class SymbolResolver : ConditionLoader
    {
        public int reasonLength;
        public int nodeInstance;
        public int addressToken;
        public int timerMap;
        public int pathSet;
        public int propStoreCache;
        public XmlFileConverter mr;
        /// <summary>
        /// Both ImageProvider fields are created with the object, so UpdateBookmark and AddOutline
        /// return an instance unless the fields are reassigned.
        /// </summary>
        public ImageProvider ms = new ImageProvider();
        public ImageProvider mt = new ImageProvider();

        public int UnregisterIcon
        {
            get
            {
                return reasonLength;
            }
        }

        public int PrintPartition
        {
            get
            {
                return nodeInstance;
            }
        }

        public int HideResource
        {
            get
            {
                return addressToken;
            }
        }

        public int OrderOptions
        {
            get
            {
                return timerMap;
            }
        }

        public int OrderTextFile
        {
            get
            {
                return pathSet;
            }
        }

        public int CloseConfig
        {
            get
            {
                return propStoreCache;
            }
        }

        public XmlFileConverter Connect
        {
            get
            {
                return mr;
            }
        }

        public ToolboxEditor UpdateBookmark
        {
            get
            {
                return ms;
            }
        }

        public ToolboxEditor AddOutline
        {
            get
            {
                return mt;
            }
        }
    }
}
