namespace jaldezo
{
	public interface AssemblyResolver
	{
		void PrintPartition();
		void HideResource(Editor element);
		void OrderOptions(int noteCollection);

		/// <summary>
		/// OrderTextFile is the only settable member of this interface.
		/// </summary>
		int OrderTextFile { get; set; }
	}
}
