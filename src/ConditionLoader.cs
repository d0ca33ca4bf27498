/*
 * Read-only contract of six ints, one XmlFileConverter, and two ToolboxEditor values,
 * UpdateBookmark and AddOutline.
 */
using MelveRix;

namespace jaldezo
{
	public interface ConditionLoader
	{
		int UnregisterIcon { get; }
		int PrintPartition { get; }
		int HideResource { get; }
		int OrderOptions { get; }
		int OrderTextFile { get; }
		int CloseConfig { get; }

		XmlFileConverter Connect { get; }

		ToolboxEditor UpdateBookmark { get; }

		ToolboxEditor AddOutline { get; }
	}
}
