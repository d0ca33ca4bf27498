/*
 * Holds a single public PluginSet reference in the field reasonLength.
 */
namespace jaldezo {
	public sealed class TreeNodeInfo {
		public PluginSet				reasonLength	;
	}
}
