/*
 * Two settable flags plus a mutable int-to-bool dictionary behind a getter.
 */
using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface DomainLayout
	{
		bool PrintPartition { get; set; }
		bool HideResource { get; set; }
		IDictionary<int, bool> UnregisterIcon { get; }
	}
}
