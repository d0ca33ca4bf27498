using MelveRix;

namespace jaldezo
{
    public sealed class AspectStream
    {
        public AspectStream() { }

        /// <summary>
        /// Swaps Plus and Minus. Every other value, Undefined included, maps to Undefined.
        /// </summary>
        public static Symmetry UnregisterIcon(Symmetry s)
        {
            switch (s)
            {
                case Symmetry.Plus: return Symmetry.Minus;
                case Symmetry.Minus: return Symmetry.Plus;
                default: return Symmetry.Undefined;
            }
        }
    }
}
