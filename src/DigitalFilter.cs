/*
 * Turns axis values into -1, 0 or 1 by their direction of movement. A value gives 1 (or -1) while
 * it holds or grows away from zero, and gives 0 once it moves back toward zero. If no inputs are
 * registered, every input is filtered; otherwise only the registered ones are. History is keyed by
 * input id alone, so controllers that share an id share it.
 */
using System.Collections.Generic;
using UnityEngine;

public class DigitalFilter : AbstractFilter {
	
	private List<string>			_filteredInputs;
	private Dictionary<string, float>		_previousInputs;
	private Dictionary<string, int>		_previousFilteredValues;

	public bool dispatchOnlyOnChange = true;

	public DigitalFilter() : base () {

	}

	public override void Init() {
		if (_initialized) {
			return;
		}

		_filteredInputs = new List<string>();
		_previousInputs = new Dictionary<string, float>();
		_previousFilteredValues = new Dictionary<string, int>();

		_initialized = true;
	}

	public void AddFilteredInput(string inputId) {
		if (!_filteredInputs.Contains(inputId)) {
			_filteredInputs.Add(inputId);
		}
	}

	protected override void _HandleInput(AbstractInputMethod inputMethod, string inputId, string controllerId, float value) {
		if (_filteredInputs.Count == 0 || _filteredInputs.Contains(inputId)) {
			int filteredValue = 0;

			if (_previousInputs.ContainsKey(inputId)) {
				float oldValue = _previousInputs[inputId];

				if (value > 0.0f) {
					// If the previous value was 0.5, a new value of 0.7 gives 1, while 0.4 gives 0
					// even though it is still positive.
					filteredValue = value >= oldValue ? 1 : 0;
				} else if (value < 0.0f) {
					filteredValue = value <= oldValue ? -1 : 0;
				}

				bool valueChanged = filteredValue != _previousFilteredValues[inputId];
				_previousInputs[inputId] = value;
				_previousFilteredValues[inputId] = filteredValue;

				if (valueChanged || !dispatchOnlyOnChange) {
					_OnInput(inputId, controllerId, filteredValue);
				}
			} else {
				// The first value for an input is always dispatched, and it carries only the
				// input's sign.
				if (value > 0.0f) {
					filteredValue = 1;
				} else if (value < 0.0f) {
					filteredValue = -1;
				}

				_previousInputs.Add(inputId, value);
				_previousFilteredValues.Add(inputId, filteredValue);

				_OnInput(inputId, controllerId, filteredValue);
			}
		} else {
			_OnInput(inputId, controllerId, value);
		}
	}
}
