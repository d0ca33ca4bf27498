namespace jaldezo
{
	using MelveRix;
	using System.Collections.Generic;

	public interface ControlProvider
	{
		bool PrintPartition { get; set; }
		/// <summary>
		/// UnregisterIcon maps int to int; PrintPartition is the only settable member.
		/// </summary>
		IDictionary<int, int> UnregisterIcon { get; }
	}
}
