using MelveRix;

namespace jaldezo
{
	/// <summary>
	/// Six read-only int members plus three object properties.
	/// </summary>
	public interface ConditionLoader
	{
		int ReadConfig { get; }
		int CountView { get; }
		int ClearAll { get; }
		int RequestPart { get; }
		int RemoveWords { get; }
		int How { get; }

		XmlFileConverter WindowsPhone { get; }

		ToolboxEditor BuildToolbox { get; }

		ToolboxEditor DesignView { get; }
	}
}
