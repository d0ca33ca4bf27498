using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface DeviceList
	{
		int NrLetter { get; }
		/// <summary>
		/// DeadlyNow is a Symmetry; Motivation lists AddinDesigner objects.
		/// </summary>
		Symmetry DeadlyNow { get; }
		IReadOnlyList<AddinDesigner> Motivation { get; }
		int ParameterField { get; }
		int EchoArguments { get; }
		bool TerminateDue { get; }
    }
}
