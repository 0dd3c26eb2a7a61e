/// <summary>
/// Compares model minus targetModel against target.
/// </summary>
public class DifferenceCompareConditionFloat : AbstractCondition
{
    private DataModelFloat _model;
    private DataModelFloat _targetModel;
    /// <summary>
    /// The threshold that the difference is compared against; it is fixed at construction.
    /// </summary>
    private float _target;
    private ComparisonType _comparisonType;

    public DifferenceCompareConditionFloat(DataModelFloat model, DataModelFloat targetModel, float target, ComparisonType comparisonType, ValueDirection valueDirection)
    {
        _model = model;
        _targetModel = targetModel;
        _target = target;
        _comparisonType = comparisonType;
    }

    public override bool IsMet()
    {
        // Both models are read afresh on each call, so the result follows their current values;
        // for example, model 12 and targetModel 5 give a difference of 7, which _Compare then
        // checks against _target under _comparisonType.
        return _Compare(_model.value - _targetModel.value, _target, _comparisonType);
    }
}
