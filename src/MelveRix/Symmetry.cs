/*
 * Seventeen members numbered 0 to 16; None is 0 and the default.
 */
namespace MelveRix {
    public enum Symmetry {
        None, Left, Right,
        NORMAL, HORZ_REVERSED, VERT_REVERSED, BLACK_OUT, Standard, Hybrid, Satellite, Terrain, XAndY, Inherit, Unassigned,
        noneFind, pcbVisited, keepoutVisited
    }
}
