/*
 * Two settable flags plus an int-to-string dictionary whose reference is read-only but whose
 * contents can change.
 */
namespace jaldezo
{
    using MelveRix;
    using Android.Content;
    using Android.Database;
    using System.Collections.Generic;

	public interface ContextProvider
	{
		bool PrintPartition { get; set; }
		bool HideResource { get; set; }
		IDictionary<int, string> UnregisterIcon { get; }
	}
}
