namespace jaldezo
{
    using Android.App;

    /// <summary>
    /// The screen that ConditionInfo opens once each period (PartitionStack). What it shows stands
    /// nowhere in the tree, so it shows what an empty activity shows.
    /// </summary>
    [Activity(Theme = "@style/MelverixTheme")]
    public class PathService : Android.App.Activity
    {
    }
}
