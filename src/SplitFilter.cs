/*
 * Splits one axis into two output ids by sign. Negative values go to the negative id, positive
 * values go to the positive id, and zero goes to both, so a released axis clears both outputs.
 * Inputs that are not split pass through unchanged, and Init must run first.
 */
using System.Collections.Generic;

public class SplitFilter : AbstractFilter {
	private struct SplitFilterData {
		public string negativeOuputId;
		public string positiveOutputId;

		public bool invertNegativeValue;

		public bool passThrough;
	}
	private Dictionary<string, SplitFilterData>	_splitFilters;

	public SplitFilter() : base () {

	}

	public override void Init() {
		if (_initialized) {
			return;
		}

		_splitFilters = new Dictionary<string, SplitFilterData>();

		_initialized = true;
	}

	/// <summary>
	/// Dictionary.Add throws if this input id is already split.
	/// </summary>
	public void AddSplit(string inputId, string negativeOutputId, string positiveOutputId, bool invertNegativeValue = true, bool passThrough = false) {
		SplitFilterData data = new SplitFilterData();
		data.negativeOuputId = negativeOutputId;
		data.positiveOutputId = positiveOutputId;
		data.invertNegativeValue = invertNegativeValue;
		data.passThrough = passThrough;

		_splitFilters.Add(inputId, data);
	}

	protected override void _HandleInput(AbstractInputMethod inputMethod, string inputId, string controllerId, float value) {
		if (_splitFilters.ContainsKey(inputId)) {
			SplitFilterData data = _splitFilters[inputId];

			// With invertNegativeValue set, a value of -0.6 is sent on the negative id as 0.6.
			if (value < 0.0f) {
				if (data.invertNegativeValue) {
					_OnInput(data.negativeOuputId, controllerId, -value);
				} else {
					_OnInput(data.negativeOuputId, controllerId, value);
				}
			} else if (value > 0.0f) {
				_OnInput(data.positiveOutputId, controllerId, value);
			} else {
				_OnInput(data.positiveOutputId, controllerId, value);
				_OnInput(data.negativeOuputId, controllerId, value);
			}

			// With passThrough set, the raw value is also sent under its own id, after the split
			// outputs.
			if (data.passThrough) {
				_OnInput(inputId, controllerId, value);
			}
		} else {
			_OnInput(inputId, controllerId, value);
		}
	}
}
