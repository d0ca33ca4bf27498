namespace jaldezo
{
	using MelveRix;
	using System.Collections.Generic;

	public interface ControlProvider
	{
		bool HasSource { get; set; }
		/// <summary>
		/// AddMenu maps int to int; HasSource is the only settable member.
		/// </summary>
		IDictionary<int, int> AddMenu { get; }
	}
}
