/*
 * Eighteen implicitly numbered members, from StyleRegular (0, the default) to ExtraOption (17).
 */
namespace MelveRix {
	public enum AtlasVisualStyle {
		StyleRegular, StyleChannel, StyleSelect, StyleCurrent, StyleAppend, StyleTon, StyleSed,
		PrintBuild, HideBuild, FileScope, SaveEvent, ResetStub, Sys, notation, comb_forecolor, Unknown, Unassigned, ExtraOption
	}
}
