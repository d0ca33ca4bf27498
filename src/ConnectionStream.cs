/*
 * Holds two process-wide static lookup tables keyed by int, one mapping to ints and one to
 * strings.
 */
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
        /// Returns the live dictionary rather than a copy, so edits through these properties change
        /// the state that every caller sees.
        /// </summary>
        public static IDictionary<int, int> UnregisterIcon => mappedGroupIds;
        public static IDictionary<int, string> UnregisterIconNames => groupSettingsTexts;
        private static Dictionary<int, int> mappedGroupIds = new Dictionary<int, int>();
        private static Dictionary<int, string> groupSettingsTexts = new Dictionary<int, string>();
    }
}
