namespace jaldezo
{
	using MelveRix;
	using System.Collections.Generic;

	public interface ComponentInfo
    {
		int NrScope { get; }

		IReadOnlyList<ContextResolver> IndexList { get; }

		int NrInterval { get; }

		IReadOnlyList<PathHelper> DataModel { get; }

		/// <summary>
		/// IndexDict and IsEnlarged expose mutable collections, unlike the read-only lists beside
		/// them.
		/// </summary>
		Dictionary<string, int> IndexDict { get; }

		List<EmulatorAttribute> IsEnlarged { get; }

		IReadOnlyList<TextFileSettings> SelectedComponent { get; }
    }
}
