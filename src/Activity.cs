/*
 * Holds one public map from int keys to strings, named reasonLength.
 */
using System.Collections.Generic;

namespace jaldezo {
	public sealed class Activity {
		public Dictionary<int, string>				reasonLength				;
	}
}
