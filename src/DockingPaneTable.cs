namespace jaldezo
{
	using Android.Content;
	using Android.Database;
	using MelveRix;

	/// <summary>
	/// TView is unconstrained; UnregisterIcon returns it and PrintPartition returns nothing.
	/// </summary>
	public interface DockingPaneTable<TView>
    {
        TView UnregisterIcon { get; }
        void PrintPartition();
    }
}
