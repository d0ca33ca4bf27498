using System.Collections.Generic;

namespace jaldezo
{
    /// <summary>
    /// Built once by the main activity under a fixed name and handed to every tab's model. The page
    /// builders put the name in front of each page string and hand it the tokens of the pages they
    /// have built, so a builder can ask whether a page token was built before.
    /// </summary>
    public sealed class ConfigConverter
    {
        private string name;
        private HashSet<string> tokens = new HashSet<string>();

        public ConfigConverter(Android.App.Activity reasonLength, string nodeInstance)
        {
            name = nodeInstance;
        }

        public string Name => name;

        /// <summary>
        /// Records a page token as built.
        /// </summary>
        public void PrintPartition(string reasonLength)
        {
            tokens.Add(reasonLength);
        }

        /// <summary>
        /// Whether the page token has been recorded.
        /// </summary>
        public bool UnregisterIcon(string reasonLength)
        {
            return tokens.Contains(reasonLength);
        }

        /// <summary>
        /// Releases it when the activity drops its models; the recorded tokens are forgotten.
        /// </summary>
        public void UnregisterIcon()
        {
            tokens.Clear();
        }
    }
}
