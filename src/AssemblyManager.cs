/*
 * Two bool checks, one over a StoreFactory and one over a SelectionHelper.
 */
namespace jaldezo
{
	public interface AssemblyManager
	{
		bool UnregisterIcon(StoreFactory assemblyItem);
		bool PrintPartition(SelectionHelper assembly);
	}
}
