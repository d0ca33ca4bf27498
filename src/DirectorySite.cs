namespace jaldezo
{
    internal sealed class DirectorySite
    {
        /// <summary>
        /// The start-up redirect's check (ConditionInfo.RedirectIfNeeded): the value the app stored for
        /// the key, or "" (see StoreStream), so a fresh install goes to the shop.
        /// </summary>
        internal static string UnregisterIcon(object reasonLength, string nodeInstance)
        {
            return StoreStream.UnregisterIcon(reasonLength, nodeInstance);
        }
    }
}
