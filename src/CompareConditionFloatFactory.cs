/*
 * Builds a condition that compares a named float data model from the GameModel with a fixed target
 * value. The comparison type defaults to EQUAL and the value direction to FREE.
 */
using System;

public class CompareConditionFloatFactory : AbstractConditionFactory
{
    protected string _dataModelName;
    protected float _targetValue;
    protected ComparisonType _comparisionType;
    protected ValueDirection _valueDirection;

    public CompareConditionFloatFactory(string dataModelName, float targetValue, ComparisonType comparisonTypeIn = ComparisonType.EQUAL, ValueDirection valueDirectionIn = ValueDirection.FREE)
    {
        _dataModelName = dataModelName;
        _targetValue = targetValue;
        _comparisionType = comparisonTypeIn;
        _valueDirection = valueDirectionIn;
    }

    public override AbstractCondition CreateCondition(GameModel gameModel)
    {
        // The model is looked up by name at each CreateCondition call, so a missing name fails
        // there rather than at construction.
        DataModelFloat dataModelFloat = gameModel.GetDataModel<DataModelFloat>(_dataModelName);
        if (dataModelFloat == null)
        {
            throw new System.Exception("GameModel does not contain DataModelFloat with name: " + _dataModelName);
        }

        // The constant target is wrapped in a new DataModelFloat, shared with nothing else,
        // because the condition compares two models.
        DataModelFloat dataModelFloatTarget = new DataModelFloat(false);
        dataModelFloatTarget.value = _targetValue;

        return new CompareConditionFloat(dataModelFloat, dataModelFloatTarget, _comparisionType, _valueDirection);
    }
}
