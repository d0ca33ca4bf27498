using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface ComponentSettings
	{
		int SelectableLevel { get; }

		/// <summary>
		/// Database also lists ComponentSettings, so these two types reference each other.
		/// </summary>
		Database TaskData { get; }

		ControlService Privilege { get; }

		IReadOnlyList<RegistrySite> WorkingIndex { get; }
	}
}
