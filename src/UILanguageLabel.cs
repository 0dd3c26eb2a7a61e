/*
 * Fills a TextMeshProUGUI label from LanguageManager by languageID, applying optional
 * replacements. It refreshes the label on Start, whenever replacements are set, and when the input
 * view profile changes. Until Start has found the label, updates do nothing.
 */
using TMPro;
using System.Collections.Generic;

public class UILanguageLabel : WBMonoBehaviour {

	public string languageID;

	private TextMeshProUGUI _label;
	private Dictionary<string, string> _replacements;

	public void UpdateLabel() {
		_UpdateLabel();
	}

	public void SetReplacements(Dictionary<string, string> replacements) {
		// The dictionary is kept and reused on every later refresh, and GetById lets its keys
		// override global replacements that have the same key.
		_replacements = replacements;
		_UpdateLabel();
	}

	private void Start() {
		gameObject.AddComponent<FontChanger>();

		_label = GetComponent<TextMeshProUGUI>();
		Singleton<InputViewManager>.instance.profileChanged += _HandleInputViewProfileChanged;

		_HandleLanguageUpdated();
	}

	private void OnDestroy() {
		if (Singleton<InputViewManager>.exists) {
			Singleton<InputViewManager>.instance.profileChanged -= _HandleInputViewProfileChanged;
		}
	}

	private void _UpdateLabel() {
		if (_label != null) {
			string text = Singleton<LanguageManager>.instance.GetById(languageID, _replacements);

			_label.text = text;
		}
	}

	private void _HandleLanguageUpdated() {
		_UpdateLabel();
	}

	private void _HandleInputViewProfileChanged() {
		_HandleLanguageUpdated();
	}
}
