/*
 * Thirty-three implicitly numbered members, 0 to 32; SymbolList unboxes values to this type, and
 * TreeNodeLoader returns its type handle.
 */
namespace MelveRix
{
	/// <summary>
	/// undefined has value 22, not 0. The default value is cls_point_lang_chi.
	/// </summary>
	public enum NamingCriteriaValues
	{
		cls_point_lang_chi,
		cls_point_lang_eng,
		cls_meridian_lang_chi,
		cls_meridian_lang_eng,
		cls_meridian_notation_who,
		cls_meridian_notation_alt_en,
		cls_meridian_notation_fr,
		cls_meridian_notation_ge,
		tung_lang_chi,
		tung_lang_eng,
		ex_lang_chi,
		ex_lang_eng,
		au_lang_chi,
		au_lang_eng,
		hex_lang_chi,
		hex_lang_eng,
		hex_notation_ich,
		hex_notation_tan,		
		namelength_full,
		namelength_short,
		language_eng,
		language_rus,
		undefined,
		/// <summary>
		/// Fl is 23, and the short members after it run up to Cr at 32.
		/// </summary>
		Fl,
		Fr,
		Rl,
		Rr,
		La,
		Fw,
		Rw,
		Cf,
		Ce,
		Cr
	}
}
