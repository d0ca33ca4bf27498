namespace jaldezo
{
	public interface Editor
	{
		void Open();
		void Close();
		/// <summary>
		/// Partition is generic, with TKey and TValue chosen per call.
		/// </summary>
		PartitionSettings<TKey, TValue> Partition<TKey, TValue>();
	}
}
