/*
 * Values run from 4 to 19, so the default value 0 names no member.
 */
namespace MelveRix
{
	public enum Sources
	{
		commonSource = 4,
		CST = 5,
		CAM = 6,
		PD1 = 7,
		SHT = 8,
		WHO3 = 9,
		customSource = 10,
		YNG = 11,
		MCN = 12,
		MCH1 = 13,
		/// <summary>
		/// Implicit numbering continues after MCH1: CaptionBox is 14, through BlankRow at 19.
		/// </summary>
		CaptionBox,
		TabSet,
		DskBlvl,
		GrapShip,
		BulkSettingEnable,
		BlankRow,
	}
}
