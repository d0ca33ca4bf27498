using System;

namespace jaldezo
{
    /// <summary>
    /// Transition identified by a symbol number and a Symmetry value.
    /// </summary>
    public sealed class FunctionStream : MemoryOptions
    {
        public int reasonLength = 0;
        public MelveRix.Symmetry ie;

        //C-Tor
        public FunctionStream()
        {
            reasonLength = 0;
        }

        public FunctionStream(int reasonLength, MelveRix.Symmetry nodeInstance)
        {
            this.reasonLength = 0;
            this.reasonLength = reasonLength;
            ie = nodeInstance;
        }

        //Properties
        public int UnregisterIcon => reasonLength;
        public MelveRix.Symmetry PrintPartition => ie;

        //Public
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Compares through the MemoryOptions interface, so any implementation exposing the
            // same pair counts as equal.
            MemoryOptions transitionLink = obj as MemoryOptions;
            if (transitionLink == null)
            {
                return false;
            }

            return reasonLength == transitionLink.UnregisterIcon && ie == transitionLink.PrintPartition;
        }

        public override int GetHashCode()
        {
            // Example: symbol 2 with Symmetry value 1 hashes to 2 * 67 + 1 = 135.
            return reasonLength * 67 + (int)ie;
        }

        public override string ToString()
        {
            return string.Format("[TransitionLink: ClassOneSymbol={0}, PropertyType={1}]", reasonLength, ie);
        }
    }
}
