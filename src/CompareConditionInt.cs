/// <summary>
/// Compares an int model's current value with a fixed target each time IsMet is called.
/// </summary>
public class CompareConditionInt : AbstractCondition
{
    private DataModelInt _model;
    private int _target;
    private ComparisonType _comparisonType;

    public CompareConditionInt(DataModelInt model, int target, ComparisonType comparisonType, ValueDirection valueDirection)
    {
        _model = model;
        _target = target;
        _comparisonType = comparisonType;
    }

    public override bool IsMet()
    {
        // With EQUAL, a HEALTH value of 0 and a target of 0 give true.
        return _Compare(_model.value, _target, _comparisonType);
    }
}
