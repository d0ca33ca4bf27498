namespace jaldezo
{
    /// <summary>
    /// Built once by the main activity under a fixed name and handed to every tab's model. The page
    /// builders put the name in front of each page string. They also hand it each page token they
    /// build and ask for it back, but nothing reads that answer, so it keeps no tokens.
    /// </summary>
    public sealed class ConfigConverter
    {
        public ConfigConverter(Android.App.Activity reasonLength, string nodeInstance)
        {
            Name = nodeInstance;
        }

        public string Name { get; }

        public void PrintPartition(string reasonLength)
        {
        }

        public bool UnregisterIcon(string reasonLength)
        {
            return false;
        }

        public void UnregisterIcon()
        {
        }
    }
}
