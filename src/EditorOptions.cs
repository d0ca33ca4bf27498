namespace jaldezo
{
	public interface EditorOptions
	{
		/// <summary>
		/// PrintPartition takes no arguments and returns nothing; all effects come from the implementer.
		/// </summary>
		void PrintPartition();
	}
}
