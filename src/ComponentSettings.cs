/*
 * Read-only int, Database, ControlService and RegistrySite list; Database lists ComponentSettings
 * back.
 */
using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface ComponentSettings
	{
		int UnregisterIcon { get; }

		Database PrintPartition { get; }

		ControlService HideResource { get; }

		IReadOnlyList<RegistrySite> OrderOptions { get; }
	}
}
