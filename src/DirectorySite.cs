using Android.Content;

namespace jaldezo
{
    internal sealed class DirectorySite
    {
        /// <summary>
        /// The start-up redirect's check (ConditionInfo.RedirectIfNeeded). Hands back the value stored
        /// for the key in the app's own preferences, or an empty string when nothing is stored, so the
        /// main screen stays only where that value was stored; a fresh install goes to the shop.
        /// </summary>
        internal static string UnregisterIcon(object reasonLength, string nodeInstance)
        {
            var context = (Context)reasonLength;
            return context.GetSharedPreferences(context.PackageName, FileCreationMode.Private).GetString(nodeInstance, "");
        }
    }
}
