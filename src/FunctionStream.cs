/*
 * Pairs a symbol number with a symmetry and compares and hashes by both parts. This lets instances
 * act as value-like keys in hash sets such as MethodFactory's connections, where equal pairs
 * collapse to one entry.
 */
using System;

namespace jaldezo
{
    public sealed class FunctionStream : MemoryOptions
    {
        public int symbolNumber = 0;
        public MelveRix.Symmetry symmetry;

        //C-Tor
        public FunctionStream()
        {
            symbolNumber = 0;
        }

        public FunctionStream(int symbol, MelveRix.Symmetry symmetryValue)
        {
            this.symbolNumber = 0;
            this.symbolNumber = symbol;
            symmetry = symmetryValue;
        }

        //Properties
        public int UnregisterIcon => symbolNumber;
        public MelveRix.Symmetry PrintPartition => symmetry;

        //Public
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Equality accepts any MemoryOptions, not only FunctionStream, and compares through
            // its UnregisterIcon and PrintPartition properties.
            MemoryOptions transitionLink = obj as MemoryOptions;
            if (transitionLink == null)
            {
                return false;
            }

            return symbolNumber == transitionLink.UnregisterIcon && symmetry == transitionLink.PrintPartition;
        }

        public override int GetHashCode()
        {
            // For example, symbol 2 with a symmetry whose numeric value is 3 hashes to 2 * 67 + 3
            // = 137. Large symbols wrap on overflow in an unchecked context.
            return symbolNumber * 67 + (int)symmetry;
        }

        public override string ToString()
        {
            return string.Format("[TransitionLink: ClassOneSymbol={0}, PropertyType={1}]", symbolNumber, symmetry);
        }
    }
}
