/*
 * Holds a single public OptionsList reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class ComponentSite {
		public OptionsList reasonLength;
	}
}
