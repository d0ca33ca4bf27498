/*
 * Autumn is 0 and the default; NoSeason is explicitly -1, below all others.
 */
namespace MelveRix {
	public enum BagwaSeason {
		Autumn,
		Spring,
		Summer, 
		Winter,
		Transition,
		NoSeason = -1
	}
}
