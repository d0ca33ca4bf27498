namespace jaldezo
{
    /// <summary>
    /// Lower bounds for NetworkLoader, in milliseconds: the update interval it keeps and the elapsed
    /// time it hands to its callback are never below these.
    /// </summary>
    internal sealed class OutlineScope
    {
        internal static readonly int LastSelectedproperties = 1;
        internal static readonly int CurrentDepth = 1;
    }
}
