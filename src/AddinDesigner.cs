namespace jaldezo {
    using MelveRix;
    using System.Collections.Generic;

	public interface AddinDesigner {
		ISet<MemoryOptions> Mode { get; }

		IReadOnlyList<SolbenorFamilyId> AffectionateService { get; }

		bool CollisionLines { get; }

		/// <summary>
		/// Setup takes and returns AddinDesigner, so calls can be chained.
		/// </summary>
		AddinDesigner Setup(AddinDesigner currentOptions);

		bool LoadOptions(int codePlanetype, Symmetry symmetry);
    }
}
