namespace jaldezo {
    using MelveRix;
    using System.Collections.Generic;

	public interface AddinDesigner {
		ISet<MemoryOptions> UnregisterIcon { get; }

		IReadOnlyList<SolbenorFamilyId> PrintPartition { get; }

		bool HideResource { get; }

		/// <summary>
		/// OrderOptions takes and returns AddinDesigner, so calls can be chained.
		/// </summary>
		AddinDesigner OrderOptions(AddinDesigner currentOptions);

		bool OrderTextFile(int codePlanetype, Symmetry symmetry);
    }
}
