using TMPro;

/**
 * 	Multi-language text class, updates the TextMeshPro text on loading and when the input view profile changes. 
 *	*Note that the object must be TextMeshPro, not TextMeshProUGUI.
 */
public class LanguageLabel : WBMonoBehaviour {

	public string languageID;

	private TextMeshPro _label;

	/// <summary>
	/// The text is read in Start and on input view profile changes only, so a languageID set later
	/// shows after the next change.
	/// </summary>
	private void Start() {
		_label = GetComponent<TextMeshPro>();
		Singleton<InputViewManager>.instance.profileChanged += _HandleInputViewProfileChanged;

		_HandleLanguageUpdated();

		// FontChanger is added before the final text update.
		gameObject.AddComponent<FontChanger>();

		_UpdateLabel();
	}

	/// <summary>
	/// Unsubscribe so the manager does not keep calling into a destroyed label.
	/// </summary>
	private void OnDestroy() {
		if (Singleton<InputViewManager>.exists) {
			Singleton<InputViewManager>.instance.profileChanged -= _HandleInputViewProfileChanged;
		}
	}

	private void _UpdateLabel() {
		// _label is null when the object has no TextMeshPro, for example a TextMeshProUGUI, and
		// then the text is never set.
		if (_label != null) {
			string text = Singleton<LanguageManager>.instance.GetById(languageID);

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
