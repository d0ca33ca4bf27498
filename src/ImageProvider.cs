/*
 * Holds eight public float fields and exposes each through a read-only ToolboxEditor property,
 * pairing them in declaration order, from UnregisterIcon returning reasonLength to UpdateBookmark
 * returning syncObjectLength. Any code can write the fields directly, so the properties report
 * whatever was last assigned.
 */
namespace jaldezo
{
    public sealed class ImageProvider : ToolboxEditor
    {
        /// <summary>
        /// Every field starts at 0f, and no range or validation applies to any value.
        /// </summary>
        public float reasonLength;
        public float nodeInstance;
        public float addressToken;
        public float timerMap;
        public float pathSet;
        public float propStoreCache;
        public float managerCollection;
        public float syncObjectLength;

        public float UnregisterIcon
        {
            get
            {
                return reasonLength;
            }
        }

        public float PrintPartition
        {
            get
            {
                return nodeInstance;
            }
        }

        public float HideResource
        {
            get
            {
                return addressToken;
            }
        }

        public float OrderOptions
        {
            get
            {
                return timerMap;
            }
        }

        public float OrderTextFile
        {
            get
            {
                return pathSet;
            }
        }

        public float CloseConfig
        {
            get
            {
                return propStoreCache;
            }
        }

        public float Connect
        {
            get
            {
                return managerCollection;
            }
        }

        public float UpdateBookmark
        {
            get
            {
                return syncObjectLength;
            }
        }
    }
}
