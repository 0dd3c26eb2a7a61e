/// <summary>
/// Compares two float models' current values each time IsMet is called, so the model and the target
/// can both change between calls.
/// </summary>
public class CompareConditionFloat : AbstractCondition
{
    private DataModelFloat _model;
    private DataModelFloat _target;
    private ComparisonType _comparisonType;

    public CompareConditionFloat(DataModelFloat model, DataModelFloat target, ComparisonType comparisonType, ValueDirection valueDirection)
    {
        _model = model;
        _target = target;
        _comparisonType = comparisonType;
    }

    public override bool IsMet()
    {
        // With LESS_THAN, a model value of 3 and a target of 5 give true.
        return _Compare(_model.value, _target.value, _comparisonType);
    }
}
