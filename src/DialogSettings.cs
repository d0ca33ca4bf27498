/*
 * Holds a public list of ints in the field reasonLength.
 */
using System.Collections.Generic;

namespace jaldezo {
	public sealed class DialogSettings {
		public List<int>			reasonLength			;
	}
}
