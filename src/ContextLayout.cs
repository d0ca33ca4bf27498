namespace jaldezo
{
	using MelveRix;
	using System.Resources;

	public interface ContextLayout
    {
		string AdmitPersonModel { get; }
		int EmitProperty { get; }
		bool TokenLayoutException { get; }
		/// <summary>
		/// AddressParse is an SolbenorKeywordSection, whose default value 0 is channel.
		/// </summary>
		SolbenorKeywordSection AddressParse { get; }
    }
}
