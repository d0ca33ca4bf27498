/*
 * Holds a single public BuilderResolver reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class FunctionProvider {
		public BuilderResolver reasonLength;
	}
}
