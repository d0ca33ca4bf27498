/*
 * Three positions: Top is 0, Middle 1, Bottom 2; the default is Top.
 */
namespace jaldezo
{
	public enum DockingPaneStack {
		Top,
		Middle,
		Bottom
	}
}
