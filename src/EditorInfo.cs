/*
 * Holds a single public ToolbarSettings reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class EditorInfo {
		public ToolbarSettings reasonLength;
	}
}
