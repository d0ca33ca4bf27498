namespace jaldezo
{
	using MelveRix;
	using System.Collections.Generic;

	public interface ComponentInfo
    {
		int UnregisterIcon { get; }

		IReadOnlyList<ContextResolver> PrintPartition { get; }

		int HideResource { get; }

		IReadOnlyList<PathHelper> OrderOptions { get; }

		/// <summary>
		/// OrderTextFile and CloseConfig expose mutable collections, unlike the read-only lists beside
		/// them.
		/// </summary>
		Dictionary<string, int> OrderTextFile { get; }

		List<EmulatorAttribute> CloseConfig { get; }

		IReadOnlyList<TextFileSettings> Connect { get; }
    }
}
