/*
 * Keeps the Android AssetManager in one static field, Assets, null until assigned.
 */
namespace jaldezo
{
	using Android.Content;
	using Android.Database;
	using MelveRix;
	using Android.Content.Res;

	internal sealed class AspectScope
    {
		internal static AssetManager Assets;
	}
}
