/**
 * 	This is a convenience class to hold the enumerated string values for the supported languages.
 */ 
public class Language {

	/// <summary>
	/// Each code becomes the resource path Language/&lt;code&gt; in LoadLanguage. A code with no
	/// file falls back to defaultLanguage.
	/// </summary>
	public const string AR 	= "ar";
	public const string CH 	= "ch";
	public const string DE	= "de";
	public const string EN 	= "en";
	public const string ES 	= "es";
	public const string FL 	= "fl";
	public const string FR 	= "fr";
	public const string IT  = "it";
	public const string JP 	= "jp";
	public const string KO 	= "ko";
	public const string NL 	= "nl";
	public const string NO	= "no";
	public const string PL 	= "pl";
	public const string PT 	= "pt";
	public const string RU 	= "ru";
	public const string SV 	= "sv";
	public const string TR 	= "tr";
}
