/*
 * Turns axis values into -1, 0 or 1 with hysteresis. A direction switches on past its On threshold
 * and stays on until the value falls to its Off threshold. State is kept per input and controller
 * by joining the two ids into one string key. Inputs without a deadzone pass through unchanged,
 * and Init must run before anything else.
 */
using System.Collections.Generic;
using UnityEngine;

public class DigitalDeadZoneFilter : AbstractFilter {
	
	private struct DeadzoneData {
		public float positiveThresholdOn;
		public float positiveThresholdOff;
		public float negativeThresholdOn;
		public float negativeThresholdOff;
	}
	private Dictionary<string, DeadzoneData> _deadzones;

	/// <summary>
	/// Keys are inputId + controllerId, and only the presence of a key is checked to tell a first
	/// value from a later one.
	/// </summary>
	private Dictionary<string, float> _previousInputs;
	private Dictionary<string, int> _previousFilteredValues;

	public bool dispatchOnlyOnChange = true;

	public DigitalDeadZoneFilter() : base () {

	}

	public override void Init() {
		if (_initialized) {
			return;
		}

		_deadzones = new Dictionary<string, DeadzoneData>();
		_previousInputs = new Dictionary<string, float>();
		_previousFilteredValues = new Dictionary<string, int>();

		_initialized = true;
	}

	public void AddDeadzone(string inputId, float threshold) {
		AddDeadzone(inputId, threshold, threshold, -threshold, -threshold);
	}

	/// <summary>
	/// Mirrors both thresholds onto the negative side: thresholdOn 0.5 and thresholdOff 0.3 give
	/// -0.5 and -0.3.
	/// </summary>
	public void AddDeadzone(string inputId, float thresholdOn, float thresholdOff) {
		AddDeadzone(inputId, thresholdOn, thresholdOff, -thresholdOn, -thresholdOff);
	}

	public void AddDeadzone(string inputId, float positiveThresholdOn, float positiveThresholdOff, float negativeThresholdOn, float negativeThresholdOff) {
		if (!_deadzones.ContainsKey(inputId)) {
			DeadzoneData data = new DeadzoneData();
			data.positiveThresholdOn = positiveThresholdOn;
			data.positiveThresholdOff = positiveThresholdOff;
			data.negativeThresholdOn = negativeThresholdOn;
			data.negativeThresholdOff = negativeThresholdOff;

			_deadzones.Add(inputId, data);
		}
	}

	protected override void _HandleInput(AbstractInputMethod inputMethod, string inputId, string controllerId, float value) {
		if (_deadzones.Count > 0 && _deadzones.ContainsKey(inputId)) {
			int filteredValue = 0;
			DeadzoneData deadzoneData = _deadzones[inputId];

			if (_previousInputs.ContainsKey(inputId + controllerId)) {
				int oldFilteredValue = _previousFilteredValues[inputId + controllerId];

				// With On 0.5 and Off 0.3: starting from 0, a value of 0.4 gives 0; starting from
				// 1, a value of 0.4 keeps 1; and 0.3 or less gives 0, because the Off test is
				// strict.
				if (value > 0.0f && (value > deadzoneData.positiveThresholdOn || (oldFilteredValue == 1 && value > deadzoneData.positiveThresholdOff))) {
					filteredValue = 1;
				} else if (value < 0.0f && (value < deadzoneData.negativeThresholdOn || (oldFilteredValue == -1 && value < deadzoneData.negativeThresholdOff))) {
					filteredValue = -1;
				}

				bool valueChanged = filteredValue != _previousFilteredValues[inputId + controllerId];
				_previousInputs[inputId + controllerId] = value;
				_previousFilteredValues[inputId + controllerId] = filteredValue;

				// With dispatchOnlyOnChange set, a held direction is sent once and then not again
				// until the filtered value changes.
				if (valueChanged || !dispatchOnlyOnChange) {
					_OnInput(inputId, controllerId, filteredValue);
				}
			} else {
				if (value > 0.0f && value > deadzoneData.positiveThresholdOn) {
					filteredValue = 1;
				} else if (value < 0.0f && value < deadzoneData.negativeThresholdOn) {
					filteredValue = -1;
				}

				// The first value for a key is always dispatched, and it uses only the On
				// thresholds because there is no earlier state.
				_previousInputs.Add(inputId + controllerId, value);
				_previousFilteredValues.Add(inputId + controllerId, filteredValue);

				_OnInput(inputId, controllerId, filteredValue);
			}
		} else {
			_OnInput(inputId, controllerId, value);
		}
	}
}
