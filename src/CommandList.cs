/*
 * Keeps one static read-only list of BuilderStream.MemoryManager items; the field itself stays
 * replaceable.
 */
namespace jaldezo
{
    using MelveRix;
    using Android.Content;
    using Android.Database;
    using System.Collections.Generic;

    internal sealed class CommandList {
		internal static IReadOnlyList<BuilderStream.MemoryManager> MemoryManagers;
    }
}
