namespace jaldezo
{
    /// <summary>
    /// Obstacles is 0 and markpoints is 2; the default value is Obstacles.
    /// </summary>
    public enum AspectList {
		Obstacles,
		Elements,
		markpoints
	}
}
