namespace jaldezo
{
	public interface AssemblyManager
	{
		/// <summary>
		/// Both checks return bool but take different argument types.
		/// </summary>
		bool ControlTone(StoreFactory assemblyItem);
		bool ControlFront(SelectionHelper assembly);
	}
}
