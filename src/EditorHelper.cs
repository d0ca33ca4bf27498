namespace jaldezo
{
	using Android.Content;
	using Android.Database;
	using MelveRix;
	using System.Collections.Generic;

	public interface EditorHelper
    {
        /// <summary>
        /// State is a single MemoryStack; Layouts is a read-only list.
        /// </summary>
        MemoryStack State { get; }
        IReadOnlyList<NodeLayout> Layouts { get; }
    }
}
