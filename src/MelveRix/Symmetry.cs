namespace MelveRix {
    /// <summary>
    /// None is 0, so an unset field means no side.
    /// </summary>
    public enum Symmetry {
        None, Left, Right
    }
}
