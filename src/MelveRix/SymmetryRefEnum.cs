/*
 * Nine members, 0 to 8; None, Left and Right match Symmetry's numbers 0 to 2.
 */
namespace MelveRix
{
	public enum SymmetryRefEnum
    {
        None,
        Left,
        Right,
        Default,
        Auto,
        Inherit,
        Value,
        Index,
        ExtraOption
    }
}
