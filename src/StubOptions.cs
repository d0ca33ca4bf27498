/*
 * Exposes the public laps list as FileOptions entries; if laps is null, so is the list.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class StubOptions : FileOptions
    {
        public List<SymbolResolver> laps;

        public IReadOnlyList<ConditionLoader> UnregisterIcon
        {
            get
            {
                return laps;
            }
        }
    }
}
