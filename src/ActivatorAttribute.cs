/*
 * Holds a list of strings and a list of SymbolManager objects in public fields, and exposes each
 * as a read-only list.
 */
using System.Collections.Generic;

namespace jaldezo
{
    public sealed class ActivatorAttribute : EmulatorSite
    {
        public List<string> reasonLength = new List<string>();
        public List<SymbolManager> md = new List<SymbolManager>();

        public ActivatorAttribute() { }

        public IReadOnlyList<string> UnregisterIcon => reasonLength;
        public IReadOnlyList<SymbolManager> PrintPartition => md;
    }
}
