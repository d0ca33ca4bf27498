/*
 * Two parameterless actions plus a generic HideResource returning a FormResolver from p to r.
 */
namespace jaldezo
{
    using Android.Content.Res;

    public interface ActivityManager
    {
        void UnregisterIcon();
        void PrintPartition();
        FormResolver<p, r> HideResource<p, r>();
    }
}
