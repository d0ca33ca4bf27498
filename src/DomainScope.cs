/*
 * One static HashSet of ints, Values, which ignores duplicate additions; null until assigned.
 */
using System.Collections.Generic;

namespace jaldezo
{
	 internal sealed class DomainScope {
		 internal static System.Collections.Generic.HashSet<int> Values;
	}
}
