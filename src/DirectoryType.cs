namespace jaldezo
{
	public interface DirectoryType
	{
		/// <summary>
		/// UnregisterIcon returns text, not a flag or a number.
		/// </summary>
		string UnregisterIcon { get; }
	}
}
