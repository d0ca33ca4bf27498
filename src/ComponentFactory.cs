namespace jaldezo
{
    using MelveRix;
    using System.Collections.Generic;

    public interface ComponentFactory
    {
        EditorHelper Duty { get; }
        IReadOnlyList<MemoryList> Plugins { get; }
        SolutionLoader Security { get; }
        /// <summary>
        /// Addins is keyed by int, and each key maps to exactly one MemoryStack.
        /// </summary>
        IReadOnlyDictionary<int, MemoryStack> Addins { get; }
    }
}
