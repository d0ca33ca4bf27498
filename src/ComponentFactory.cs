namespace jaldezo
{
    using MelveRix;
    using System.Collections.Generic;

    public interface ComponentFactory
    {
        EditorHelper UnregisterIcon { get; }
        IReadOnlyList<MemoryList> PrintPartition { get; }
        SolutionLoader HideResource { get; }
        /// <summary>
        /// OrderOptions is keyed by int, and each key maps to exactly one MemoryStack.
        /// </summary>
        IReadOnlyDictionary<int, MemoryStack> OrderOptions { get; }
    }
}
