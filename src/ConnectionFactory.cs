namespace jaldezo
{
    using MelveRix;
    using System.Collections.Generic;
    using System.Xml;

    public interface ConnectionFactory
    {
		bool UnregisterIcon { get; }
		bool PrintPartition { get; }
		bool HideResource { get; }
		/// <summary>
		/// Keyed by SolbenorFamilyId, so each family appears at most once. UncheckTextFile, FormatBitmap,
		/// TestDevice and ToggleTreeNode are the only settable members.
		/// </summary>
		IDictionary<SolbenorFamilyId, bool> OrderOptions { get; }
		StubStream OrderTextFile { get; }
		StubStream CloseConfig { get; }
		StubStream Connect { get; }
		int UpdateBookmark { get; }
		Sources AddOutline { get; }
		bool UncheckTextFile { get; set; }
		int FormatBitmap { get; set; }
		int TestDevice { get; set; }
		LineToken ToggleTreeNode { get; set; }

		void ListDeployment(XmlElement element);
    }
}
