using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface ConfigStack
	{
		bool HasKernel { get; }
		bool RemoveConfig { get; }
		bool Create { get; }
		/// <summary>
		/// Both lists hold explicit SolbenorGroupId values, not positions or indices.
		/// </summary>
		IReadOnlyList<SolbenorGroupId> EnableView { get; }
		IReadOnlyList<SolbenorGroupId> RdbStore{ get; }
	}
}
