using MelveRix;
using System.Collections.Generic;

namespace jaldezo
{
	public interface DomainLayout
	{
		bool OpenConfig { get; set; }
		bool VisitCounter { get; set; }
		/// <summary>
		/// Same shape as ContextProvider, but the values here are bool.
		/// </summary>
		IDictionary<int, bool> CounterList { get; }
	}
}
