namespace jaldezo
{
    /// <summary>
    /// BOTTOM_LEFT is 0 and BOTTOM_RIGHT is 2; the default value is BOTTOM_LEFT.
    /// </summary>
    public enum AspectList {
		BOTTOM_LEFT,
		Elements,
		BOTTOM_RIGHT
	}
}
