namespace jaldezo
{
	using Android.Content;
	using Android.Database;
	using MelveRix;
	using System.Collections.Generic;

	public interface EditorHelper
    {
        /// <summary>
        /// UnregisterIcon is a single MemoryStack; PrintPartition is a read-only list.
        /// </summary>
        MemoryStack UnregisterIcon { get; }
        IReadOnlyList<NodeLayout> PrintPartition { get; }
    }
}
