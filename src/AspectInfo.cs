namespace jaldezo
{
	using MelveRix;
	using Android.Content;
	using Android.Database;
	using System.Collections.Generic;

    public interface AspectInfo
    {
        /// <summary>
        /// IndexList and IndexLocation are separate lists; the types do not tie their lengths
        /// together.
        /// </summary>
        IReadOnlyList<MethodSerializer> IndexList { get; }
        IReadOnlyList<int> IndexLocation { get; }
        ImageDictionary.MenuItemFactory IndexSelection { get; }
    }
}
