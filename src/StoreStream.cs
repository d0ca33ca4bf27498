using Android.Content;

namespace jaldezo
{
    internal sealed class StoreStream
    {
        /// <summary>
        /// Module check. Hands back the value stored for the key in the app's own preferences (the
        /// package-name file the shop writes to), or an empty string when nothing is stored, so a
        /// caller comparing the result with the key passes only where that key was stored.
        /// </summary>
        internal static string UnregisterIcon(object appContext, string key)
        {
            var context = (Context)appContext;
            return context.GetSharedPreferences(context.PackageName, FileCreationMode.Private).GetString(key, "");
        }
    }
}
