/*
 * Carries three strings and a SolbenorFamilyId in public fields, each readable through a matching
 * property. Unlike most of its peers, the class is not sealed.
 */
using MelveRix;

namespace jaldezo
{
    public class ComponentScope : AssemblyType
    {
        public string reasonLength;
        public string nodeInstance;
        public string addressToken;
        public SolbenorFamilyId ma;

        public ComponentScope() { }

        public string UnregisterIcon => reasonLength;
        public string PrintPartition => nodeInstance;
        public string OrderOptions => addressToken;
        public SolbenorFamilyId HideResource => ma;
    }
}
