using MelveRix;
using Java.Security;

namespace jaldezo
{
    /// <summary>
    /// A thumbnail.
    /// </summary>
    public sealed class EmulatorAttribute : ContextLayout
    {
        /// <summary>
        /// An internal ID for synchronize the download.
        /// </summary>
        public int reasonLength;

        /// <summary>
        /// The tag which was inputted.
        /// </summary>
        public string nv;

        /// <summary>
        /// Whether the emulator is under selected.
        /// </summary>
        public bool nw;

        /// <summary>
        /// The index corresponding to the image view position.
        /// </summary>
        public int nodeInstance;

        /// <summary>
        /// The url to download the image.
        /// </summary>
        public string nx;

        /// <summary>
        /// The content which is inputted by user.
        /// </summary>
        public SolbenorKeywordSection ny;

        /// <summary>
        /// The tag which was inputted.
        /// </summary>
        public string UnregisterIcon => nv;

        /// <summary>
        /// An internal ID for synchronize the download.
        /// </summary>
        public int PrintPartition => reasonLength;

        /// <summary>
        /// Whether the emulator is under selected.
        /// </summary>
        public bool HideResource => nw;

        /// <summary>
        /// The content which is inputted by user.
        /// </summary>
        public SolbenorKeywordSection OrderOptions => ny;

        /// <summary>
        /// The url to download the image.
        /// </summary>
        public string OrderTextFile => nx;
    }
}
