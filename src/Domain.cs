namespace jaldezo
{
	public interface Domain
	{
		/// <summary>
		/// Only a read-only UnregisterIcon, the same shape as ContextResolver.
		/// </summary>
		string UnregisterIcon { get; }
	}
}
