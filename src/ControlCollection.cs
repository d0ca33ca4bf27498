/*
 * Maps an int lunarMonth to a BagwaSeason, whose values include NoSeason (-1).
 */
namespace jaldezo
{
	using MelveRix;

	public interface ControlCollection
	{
		BagwaSeason UnregisterIcon(int lunarMonth);
	}
}
