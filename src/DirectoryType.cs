namespace jaldezo
{
	public interface DirectoryType
	{
		/// <summary>
		/// HasDays returns text, not a flag or a number.
		/// </summary>
		string HasDays { get; }
	}
}
