/*
 * Interface exposing one read-only list of FunctionToken items.
 */
namespace jaldezo
{
	using MelveRix;
	using System.Collections.Generic;

	public interface FormToken
	{
		IReadOnlyList<FunctionToken> UnregisterIcon { get; }
	}
}
