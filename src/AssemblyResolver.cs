namespace jaldezo
{
	public interface AssemblyResolver
	{
		void ExtractMode();
		void PutHelper(Editor element);
		void SaveConfig(int noteCollection);

		/// <summary>
		/// LocationHub is the only settable member of this interface.
		/// </summary>
		int LocationHub { get; set; }
	}
}
