namespace jaldezo
{
	using Android.Content;
	using Android.Database;
	using MelveRix;

	/// <summary>
	/// TView is unconstrained; Style returns it and ForkDesktop returns nothing.
	/// </summary>
	public interface DockingPaneTable<TView>
    {
        TView Style { get; }
        void ForkDesktop();
    }
}
