/*
 * Holds a public list of EmulatorAttribute items, named reasonLength.
 */
namespace jaldezo {
	public sealed class AssistantStream {
		public System.Collections.Generic.List<EmulatorAttribute> reasonLength;
	}
}
