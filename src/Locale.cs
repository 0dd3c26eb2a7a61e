/*
 * Holds locale identifiers as string constants, mostly a lower-case language and an upper-case
 * region joined by an underscore. AR_EG is all upper case and es_419 has a numeric region, so
 * compare these values exactly as they are written.
 */
using UnityEngine;

public class Locale {

	public const string AR_EG   = "AR_EG";
	public const string DE_DE 	= "de_DE";
	public const string EN_US 	= "en_US";
	public const string ES_ES 	= "es_ES";
	public const string ES_419 	= "es_419";
	public const string FL_FL 	= "fl_FL";
	public const string FR_CA 	= "fr_CA";
	public const string FR_FR 	= "fr_FR";
	public const string IT_IT 	= "it_IT";
	public const string JA_JP 	= "ja_JP";
    public const string KO_KO  	= "ko_KO";
	public const string NL_NL 	= "nl_NL";
	public const string NO_NO	= "no_NO";
	public const string PL_PL 	= "pl_PL";
	public const string PT_PT 	= "pt_PT";
    public const string PT_BR 	= "pt_BR";
	public const string RU_RU 	= "ru_RU";
	public const string SV_SV 	= "sv_SV";
	public const string TR_TR 	= "tr_TR";
	public const string ZH_CHS 	= "zh_CHS";
}
