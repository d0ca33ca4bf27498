namespace jaldezo
{
	using MelveRix;
	using System.Resources;

	public interface ContextLayout
    {
		string UnregisterIcon { get; }
		int PrintPartition { get; }
		bool HideResource { get; }
		/// <summary>
		/// OrderOptions is an SolbenorKeywordSection, whose default value 0 is channel.
		/// </summary>
		SolbenorKeywordSection OrderOptions { get; }
    }
}
