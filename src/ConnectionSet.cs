namespace jaldezo
{
	public interface ConnectionSet
	{
		/// <summary>
		/// Sub is read-only; DialogHelper declares a Sub string as well.
		/// </summary>
		string Sub { get; }
	}
}
