/*
 * Seventeen members numbered 0 to 16, with channel first and specpnts last.
 */
namespace MelveRix
{
	public enum SolbenorKeywordSection {
		channel, 
		categories,
		location, 
		organ, 
		kwset, 
		system, 
		type,
		techniques, 
		reactionareas,
		debug, 
		conditions,
		season,
		elements,
		action,
		tcm_conditions,
		sysorg,
		specpnts
	}
}
