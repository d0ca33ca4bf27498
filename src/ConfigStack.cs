using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface ConfigStack
	{
		bool UnregisterIcon { get; }
		bool PrintPartition { get; }
		bool HideResource { get; }
		/// <summary>
		/// Both lists hold explicit SolbenorGroupId values, not positions or indices.
		/// </summary>
		IReadOnlyList<SolbenorGroupId> OrderOptions { get; }
		IReadOnlyList<SolbenorGroupId> OrderTextFile{ get; }
	}
}
