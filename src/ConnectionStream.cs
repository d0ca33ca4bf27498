using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace jaldezo
{
    public static partial class ConnectionStream
    {
        /// <summary>
        /// Returns the shared dictionary itself, not a copy, so edits reach every caller.
        /// </summary>
        public static IDictionary<int, int> UnregisterIcon => reasonLength;
        public static IDictionary<int, string> UnregisterIconNames => hw;
        /// <summary>
        /// Both tables start empty; indexing a missing key throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<int, int> reasonLength = new Dictionary<int, int>();
        private static Dictionary<int, string> hw = new Dictionary<int, string>();
    }
}
