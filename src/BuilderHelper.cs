/*
 * Exposes a SolbenorGroupId list plus a mutable dictionary from SolbenorGroupId to
 * SolbenorGroupId.
 */
namespace jaldezo
{
	using MelveRix;
	using System.Collections.Generic;

	public interface BuilderHelper
	{
		IReadOnlyList<SolbenorGroupId> UnregisterIcon { get; }
		IDictionary<SolbenorGroupId, SolbenorGroupId> PrintPartition { get; }
	}
}
