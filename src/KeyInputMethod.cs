using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Polls joystick buttons and modifier keys in Update and takes all other keys from OnGUI key
/// events. A registered key's press is reported as 1 and its release as 0, under the KeyCode name
/// and the controller id "KEYBOARD".
/// </summary>
public class KeyInputMethod : AbstractInputMethod {
	
	private bool					_initialized;
	private Dictionary<string, Key>		_keys;

	private void Start() {
		Init();
	}

	public void Init() {
		if (_initialized) {
			return;
		}

		_keys = new Dictionary<string, Key>();

		_initialized = true;
	}

	private void OnDestroy() {
		Cleanup();
	}

	public void Cleanup() {
		if(_keys != null){
			_keys.Clear();	
		}
	}

	public void RegisterKey(KeyCode keyCode, bool dispatchOnlyOnChange = true) {
		_CheckInit();

		// Keys are stored under the KeyCode name. Registering one again only logs a warning.
		if (!_keys.ContainsKey(keyCode.ToString())) {
			Key key = new Key();
			key.keyCode = keyCode;
			key.dispatchOnlyOnChange = dispatchOnlyOnChange;
			key.oldValue = 0.0f;

			_keys.Add(keyCode.ToString(), key);
		} else {
			Debug.LogWarning("Key [" + keyCode + "] already registered!");
		}
	}

	private void _CheckInit() {
		if (!_initialized) {
			Init();
		}
	}

	private void Update() {
		// Walks every KeyCode from JoystickButton0 to Joystick4Button19. If a key goes down and up
		// in the same frame, the press is sent, then the release.
		for (int i = (int)KeyCode.JoystickButton0; i <= (int)KeyCode.Joystick4Button19; i++) {
			if (UnityEngine.Input.GetKeyDown((KeyCode)i)) {
				_KeyDown((KeyCode)i);
			}
			if (UnityEngine.Input.GetKeyUp((KeyCode)i)) {
				_KeyUp((KeyCode)i);
			}

		}

		// modifier keys
		for (int i = (int)KeyCode.RightShift; i <= (int)KeyCode.AltGr; i++) {
			KeyCode keyCode = (KeyCode)i;
			// The Command and Windows keys fall inside this range but are skipped.
			if (keyCode == KeyCode.LeftCommand || keyCode == KeyCode.LeftWindows || keyCode == KeyCode.RightCommand || keyCode == KeyCode.RightWindows) {
				continue;
			}

			if (UnityEngine.Input.GetKeyDown(keyCode)) {
				_KeyDown(keyCode);
			}
			if (UnityEngine.Input.GetKeyUp(keyCode)) {
				_KeyUp(keyCode);
			}
		}
	}

	private void OnGUI() {
		Event e = Event.current;

		// Update already polls the modifier range, so it is ignored here to avoid sending each
		// modifier event twice.
		if ((int)e.keyCode >= (int)KeyCode.RightShift && (int)e.keyCode <= (int)KeyCode.AltGr) {
			return;
		}
		if (e.type == EventType.KeyUp) {
			_KeyUp(e.keyCode);
		} else if (e.type == EventType.KeyDown) {
			_KeyDown(e.keyCode);
		}
	}

	private void _KeyDown(KeyCode keyCode) {
		_Dispatch(keyCode, 1.0f);
	}

	private void _KeyUp(KeyCode keyCode) {
		_Dispatch(keyCode, 0.0f);
	}

	private void _Dispatch(KeyCode keyCode, float value) {
		// Only registered keys are sent; with dispatchOnlyOnChange a repeated value is dropped.
		string keyId = keyCode.ToString();
		Key key;
		if (_keys.TryGetValue(keyId, out key) && (!key.dispatchOnlyOnChange || key.oldValue != value)) {
			key.oldValue = value;
			_OnInput(keyId, "KEYBOARD", value);
		}
	}
}
