namespace jaldezo
{
	using MelveRix;
	using Android.Content;
	using Android.Database;
	using System.Collections.Generic;

    public interface AspectInfo
    {
        /// <summary>
        /// UnregisterIcon and PrintPartition are separate lists; the types do not tie their lengths
        /// together.
        /// </summary>
        IReadOnlyList<MethodSerializer> UnregisterIcon { get; }
        IReadOnlyList<int> PrintPartition { get; }
        ImageDictionary.MenuItemFactory HideResource { get; }
    }
}
