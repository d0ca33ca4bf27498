namespace jaldezo
{
    using MelveRix;
    using System.Collections.Generic;
    using System.Xml;

    public interface ConnectionFactory
    {
		bool ContainsWordNotNow { get; }
		bool TopImgSet { get; }
		bool FinishedGenerating { get; }
		/// <summary>
		/// Keyed by SolbenorFamilyId, so each family appears at most once. Start, MessageId,
		/// InterfaceCount and ConnectionLines are the only settable members.
		/// </summary>
		IDictionary<SolbenorFamilyId, bool> IndexFamiliesCheckbox { get; }
		StubStream SubmitBt { get; }
		StubStream OnSubmitClick { get; }
		StubStream TRoutingProtocol { get; }
		int UpdateDeviceIdentity { get; }
		Sources CurrentSource { get; }
		bool Start { get; set; }
		int MessageId { get; set; }
		int InterfaceCount { get; set; }
		LineToken ConnectionLines { get; set; }

		void Projection(XmlElement element);
    }
}
