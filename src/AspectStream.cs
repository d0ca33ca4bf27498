using MelveRix;

namespace jaldezo
{
    public sealed class AspectStream
    {
        public AspectStream() { }

        /// <summary>
        /// Swaps Left and Right. Every other value, None included, maps to None.
        /// </summary>
        public static Symmetry UnregisterIcon(Symmetry s)
        {
            switch (s)
            {
                case Symmetry.Right: return Symmetry.Left;
                case Symmetry.Left: return Symmetry.Right;
                default: return Symmetry.None;
            }
        }
    }
}
