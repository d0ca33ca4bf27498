namespace jaldezo
{
	public interface Domain
	{
		/// <summary>
		/// Only a read-only Name, the same shape as ContextResolver.
		/// </summary>
		string Name { get; }
	}
}
