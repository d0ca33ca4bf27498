/*
 * Keeps one assembly-wide static TextFileInfo value in the field reasonLength.
 */
namespace jaldezo
{
    using Android.Graphics;
    using MelveRix;

    internal sealed class ActivityDictionary
    {
        internal static TextFileInfo reasonLength;
    }
}
