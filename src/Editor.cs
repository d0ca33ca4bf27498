namespace jaldezo
{
	public interface Editor
	{
		void UnregisterIcon();
		void PrintPartition();
		/// <summary>
		/// HideResource is generic, with TKey and TValue chosen per call.
		/// </summary>
		PartitionSettings<TKey, TValue> HideResource<TKey, TValue>();
	}
}
