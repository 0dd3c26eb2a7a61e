/*
 * Merges two inputs into one output id. The negative input's value is sent negated and the
 * positive input's value is sent as it is, so two 0..1 buttons can act as one -1..1 axis. Inputs
 * that are not joined pass through unchanged.
 */
using System.Collections.Generic;

public class JoinFilter : AbstractFilter {
	
	private struct JoinFilterData {
		public string	outputId;
		public bool		negative;
		public bool		passThrough;
	}
	private Dictionary<string, JoinFilterData>	_joinFilters;

	public JoinFilter() : base () {

	}

	public override void Init() {
		if (_initialized) {
			return;
		}

		_joinFilters = new Dictionary<string, JoinFilterData>();

		_initialized = true;
	}

	/// <summary>
	/// Dictionary.Add throws if either input id is already joined, and also if both ids are the
	/// same.
	/// </summary>
	public void AddJoin(string negativeInputId, string positiveInputId, string outputId, bool passThrough = false) {
		JoinFilterData negFilter = new JoinFilterData();
		negFilter.outputId = outputId;
		negFilter.passThrough = passThrough;
		negFilter.negative = true;
		_joinFilters.Add(negativeInputId, negFilter);

		JoinFilterData posFilter = new JoinFilterData();
		posFilter.outputId = outputId;
		posFilter.passThrough = passThrough;
		_joinFilters.Add(positiveInputId, posFilter);
	}

	protected override void _HandleInput(AbstractInputMethod inputMethod, string inputId, string controllerId, float value) {
		if (_joinFilters.ContainsKey(inputId)) {
			JoinFilterData data = _joinFilters[inputId];
			if (data.negative) {
				_OnInput(data.outputId, controllerId, -value);
			} else {
				_OnInput(data.outputId, controllerId, value);
			}

			// With passThrough set, the raw value is also sent under its own id, after the joined
			// value.
			if (data.passThrough) {
				_OnInput(inputId, controllerId, value);
			}
		} else {
			_OnInput(inputId, controllerId, value);
		}
	}
}
