using Android.Content;

namespace jaldezo
{
    internal sealed class ImageResolver
    {
        /// <summary>
        /// Stores the expiry from a sync result (milliseconds since the Unix epoch, as text; empty when
        /// the reply held no valid subscription) under the preference ConditionInfo reads at start-up
        /// to show the expiry message.
        /// </summary>
        internal static void UnregisterIcon(Context context, string expiry)
        {
            ISharedPreferencesEditor editor = context.GetSharedPreferences(context.PackageName, FileCreationMode.Private).Edit();
            editor.PutString(ServerInvoker.UnregisterIcon(4835), expiry);
            editor.Commit();
        }
    }
}
