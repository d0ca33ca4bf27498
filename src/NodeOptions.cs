namespace jaldezo
{
    internal sealed class NodeOptions
    {
        /// <summary>
        /// Module check: the value the app stored for the key, or "" (see StoreStream).
        /// </summary>
        internal static string UnregisterIcon(object context, string key)
        {
            return StoreStream.UnregisterIcon(context, key);
        }
    }
}
