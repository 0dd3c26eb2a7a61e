using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;


/// <summary>
/// Holds the strings of one loaded language at a time, plus global placeholder replacements applied
/// on every lookup.
/// </summary>
public class LanguageManager : Singleton<LanguageManager> {

	public const string SELECTED_LANGUAGE_VAR_NAME 	= "SELECTED_LANGUAGE";
	public const string LAST_LANGUAGE_UPDATE_VAR_NAME 	= "LAST_LANGUAGE_UPDATE";

	public string currentLanguage { get { return _currentLanguage; } }
	
	public string defaultLanguage = Language.EN;

	private string		_currentLanguage;

	private Dictionary<string,string> _langStrings = new Dictionary<string, string>();
	private Dictionary<string,string> _globalReplacements = new Dictionary<string, string>();

	private List<string> _languageIDOrder = new List<string>();

	private string _uniqueCharacters = string.Empty;

	/// <summary>
	/// A key given again replaces its earlier value.
	/// </summary>
	public void RegisterGlobalReplacements(Dictionary<string, string> replacements) {
		foreach (string key in replacements.Keys) {
			if (_globalReplacements.ContainsKey(key)) {
				_globalReplacements.Remove(key);
			}
			_globalReplacements.Add(key, replacements[key]);
		}
	}

	/// <summary>
	/// Clears all current strings before loading. reverse flips each translation but keeps [..] and
	/// {..} sections in reading order.
	/// </summary>
	public void LoadLanguage(string language, bool reverse=false) {
		_langStrings.Clear();
		_currentLanguage = language;

		TextAsset xmlFile = (TextAsset)Resources.Load("Language/" + language);
		if (xmlFile == null) {
			// if language not found, fall back to the default language
			LoadLanguage(defaultLanguage, false);
			return;
		}

		// contains a list of lookup nodes, children of the root
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(xmlFile.text);
		XmlNodeList lookups = doc.SelectNodes("/language/lookup");

		// foreach lookup the key value is stored in the key node, the text in the translation node. 
		foreach (XmlNode lookup in lookups) {
			// some keys are just registered for use by the parent set, so they dont have their own translations. 
			if (lookup["translation"] != null) {
				// A literal backslash-n in the XML becomes a newline. OutputXML turns it back.
				string translation = lookup["translation"].InnerText.Replace("\\n", "\n");
				if (reverse) {
					translation = _ReverseText(translation);
				}
				// saveOrder is false, so loaded ids are left out of OutputXML. A duplicate key in
				// the file silently keeps the later text.
				RegisterLanguage(lookup["key"].InnerText, translation, false, true);
			} else {
				// A key with no translation is stored as an empty string, so HasId is true and
				// GetById returns "" rather than "%id%".
				RegisterLanguage(lookup["key"].InnerText, string.Empty, false, true);
			}
		}
	}

	/// <summary>
	/// Accumulates across calls: characters from earlier calls are kept unless removeOldChars is
	/// set. The result is sorted with no duplicates, e.g. "ba" and "cab" give "abc".
	/// </summary>
	public string GetUniqueCharacters(bool removeOldChars = false) {
		string extraUniqueCharacters = _uniqueCharacters;
		if(removeOldChars)
		{
			extraUniqueCharacters = string.Empty;
		}

		foreach (string key in _langStrings.Values) {
			extraUniqueCharacters += key;
		}

		char[] chars = extraUniqueCharacters.ToCharArray();
		List<char> uniques = new List<char>();

		foreach (char c in chars) {
			if (!uniques.Contains(c)) {
				uniques.Add(c);
			}
		}

		uniques.Sort();

		string strUniques = string.Empty;
		foreach (char c in uniques) {
			strUniques += c.ToString();
		}

		_uniqueCharacters = strUniques;

		return strUniques;
	}

	/**
	 *	Gets the appropriate text value of the specified key OR ID.
	 *	@param id The string representation of the language specific text. Typically appear in all caps and are abbreivated.
	 *	@return The appropriate string of the language id, if no corresponding id value is found "%id%" will be returned.
 	 */
	public string GetById(string id) {
		return GetById(id, null);
	}	

	/// <summary>
	/// Global replacements run first and skip any key the caller also supplies, so the caller's
	/// value wins. Example: global "#N#" to "3" turns "x#N#" into "x3". Each replacement is a plain
	/// substring replace, in dictionary order.
	/// </summary>
	public string GetById(string id, Dictionary<string, string> replacements) {
		if (_langStrings.ContainsKey(id)) {
					
			string returnText = _langStrings[id];
			
			foreach (string globalReplacementKey in _globalReplacements.Keys) {
				if (replacements == null || !replacements.ContainsKey(globalReplacementKey)) {
					returnText = returnText.Replace(globalReplacementKey, _globalReplacements[globalReplacementKey]);
				}
			}
			if (replacements != null) {
				foreach (string replacementKey in replacements.Keys) {
					returnText = returnText.Replace(replacementKey, replacements[replacementKey]);
				}
			}

			return returnText;
		} else {
			Debug.LogWarning(id + " does not exist in the LanguageManager");
			// Example: a missing "TITLE" returns "%TITLE%".
			return "%" + id + "%";
		}
	}

	public bool HasId(string id) {
		return _langStrings.ContainsKey(id);
	}

	/**
	 *	A shorthand version of GetById. Retrieves the associated language text of type specified by key OR ID.
	 *	@see LanguageManager.GetById
	 */
	public static string Gets(string id) {
		return Singleton<LanguageManager>.instance.GetById(id);
	}

	/**
	 *	Registers a new language string to retrieve with GetById(id).
	 *	@param id The id of the new language string.
	 *	@param text The translation value of the new language string.
	 *	@see LanguageManager.GetById
	 */
	public void RegisterLanguage(string id, string text, bool saveOrder=true, bool ignoreWarnings=false) {
		if (!ignoreWarnings && _langStrings.ContainsKey(id)) {
			Debug.LogWarning("Duplicate! Language ID [" + id + "] was previously registered with the content \"" + _langStrings[id] + "\", it will be replaced by content \"" + text + "\"!");
		}
		
		// Each call with saveOrder adds the id again, so an id registered twice is written twice
		// by OutputXML.
		if (saveOrder) {
			_languageIDOrder.Add(id);
		}
		_langStrings[id] = text;
	}

	/// <summary>
	/// Writes lookup nodes with no root element, only for ids registered with saveOrder. It then
	/// clears that list, so the next call returns only ids registered after this one.
	/// </summary>
	public string OutputXML() {
		string result = string.Empty;

		foreach (string id in _languageIDOrder) {
			string text = _langStrings[id];
			text = text.Replace("\n", "\\n");
			result +=  "<lookup>\n" +
							"\t<key>" + id + "</key>\n" +
							"\t<translation>" + text + "</translation>\n" +
						"</lookup>\n";
		}
		_languageIDOrder = new List<string>();
		return result;
	}

	public string ReverseString(string source) {
		char[] charArray = new char[source.Length];
		for (int index = 0; index < source.Length; ++index) {
			// Reverses char by char, e.g. "ab]" becomes "]ba".
			charArray[charArray.Length - 1 - index] = source[index];
		}
		return new string(charArray);
	}

	private string _ReverseText(string source) {
		// Example: "hi [x1]" has "[x1]" reversed to "]1x[", and the full reversal then gives "[x1]
		// ih".
		source = _ReverseBracketedTexts(source, '[', ']');
		source = _ReverseBracketedTexts(source, '{', '}');

		return ReverseString(source);
	}

	private string _ReverseBracketedTexts(string source, char startBracket, char endBracket) {
		int startIndex = source.IndexOf(startBracket);
		while (startIndex >= 0) {
			int endIndex = source.IndexOf(endBracket, startIndex);
			if (endIndex < 0) {
				// An unclosed bracket is reversed with the rest of the text.
				break;
			}

			string front = source.Substring(0, startIndex);
			string back = source.Substring(endIndex + 1);
			string toReplace = source.Substring(startIndex, (endIndex - startIndex) + 1);

			source = front + ReverseString(toReplace) + back;

			// Searching resumes after the closing bracket. The reversed section keeps its length,
			// so endIndex is still valid.
			startIndex = source.IndexOf(startBracket, endIndex + 1);
		}

		return source;
	}
}
