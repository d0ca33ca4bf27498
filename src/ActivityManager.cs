namespace jaldezo
{
    using Android.Content.Res;

    public interface ActivityManager
    {
        void UpdateRoute();
        void PrintNumber();
        /// <summary>
        /// Generic method: the caller chooses p and r at each call site.
        /// </summary>
        FormResolver<p, r> ViewCurrent<p, r>();
    }
}
