/*
 * Drops axis values that do not pass a per-input threshold, while inputs with no deadzone pass
 * through unchanged. Init must run before AddDeadzone or any input, since it creates the
 * dictionary.
 */
using System.Collections.Generic;

public class DeadzoneFilter : AbstractFilter {
	
	private struct DeadzoneData {
		public float positiveThreshold;
		public float negativeThreshold;
	}
	private Dictionary<string, DeadzoneData> _deadzones;

	public DeadzoneFilter() : base () {

	}

	public override void Init() {
		if (_initialized) {
			return;
		}

		_deadzones = new Dictionary<string, DeadzoneData>();

		_initialized = true;
	}

	public void AddDeadzone(string inputId, float threshold) {
		AddDeadzone(inputId, threshold, -threshold);
	}

	/// <summary>
	/// A second call for the same id is ignored, so the first thresholds stay.
	/// </summary>
	public void AddDeadzone(string inputId, float positiveThreshold, float negativeThreshold) {
		if (!_deadzones.ContainsKey(inputId)) {
			DeadzoneData data = new DeadzoneData();
			data.positiveThreshold = positiveThreshold;
			data.negativeThreshold = negativeThreshold;

			_deadzones.Add(inputId, data);
		}
	}

	protected override void _HandleInput(AbstractInputMethod inputMethod, string inputId, string controllerId, float value) {
		if (_deadzones.Count > 0 && _deadzones.ContainsKey(inputId)) {
			DeadzoneData deadzoneData = _deadzones[inputId];
			// Zero never passes and the tests are strict: with threshold 0.2, the value 0.2 is
			// dropped and 0.25 passes. A dropped value sends nothing at all, not a zero.
			if ((value > 0.0f && value > deadzoneData.positiveThreshold) || (value < 0.0f && value < deadzoneData.negativeThreshold)) {
				_OnInput(inputId, controllerId, value);
			}
		} else {
			_OnInput(inputId, controllerId, value);
		}
	}
}
