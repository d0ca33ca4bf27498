namespace jaldezo
{
	public interface EditorOptions
	{
		/// <summary>
		/// Apply takes no arguments and returns nothing; all effects come from the implementer.
		/// </summary>
		void Apply();
	}
}
