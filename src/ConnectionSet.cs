namespace jaldezo
{
	public interface ConnectionSet
	{
		/// <summary>
		/// UnregisterIcon is read-only; DialogHelper declares a UnregisterIcon string as well.
		/// </summary>
		string UnregisterIcon { get; }
	}
}
