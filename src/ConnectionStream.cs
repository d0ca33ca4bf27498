using System.Collections.Generic;

namespace jaldezo
{
    public static partial class ConnectionStream
    {
        /// <summary>
        /// Static, so every caller shares one table; null until assigned.
        /// </summary>
        private static Dictionary<int, int> reasonLength;
        private static Dictionary<int, string> hw;
    }
}
