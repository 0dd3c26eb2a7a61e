/*
 * Builds a condition that compares a named int data model from the GameModel with a fixed integer
 * target. It uses the comparison type and value direction chosen at construction.
 */
using System;

public class CompareConditionIntFactory : AbstractConditionFactory
{
    private string _dataModelName;
    private int _targetValue;
    private ComparisonType _comparisionType;
    private ValueDirection _valueDirection;

    public CompareConditionIntFactory(string dataModelName, int targetValue, ComparisonType comparisonTypeIn = ComparisonType.EQUAL, ValueDirection valueDirectionIn = ValueDirection.FREE)
    {
        _dataModelName = dataModelName;
        _targetValue = targetValue;
        _comparisionType = comparisonTypeIn;
        _valueDirection = valueDirectionIn;
    }

    public override AbstractCondition CreateCondition(GameModel gameModel)
    {
        // Looked up at each CreateCondition call; an unknown name throws then, not when the
        // factory is built.
        DataModelInt dataModelInt = gameModel.GetDataModel<DataModelInt>(_dataModelName);
        if (dataModelInt == null)
        {
            throw new System.Exception("GameModel does not contain DataModelInt with name: " + _dataModelName);
        }

        // Unlike the float factory, the target is passed as a plain int, not wrapped in a data
        // model.
        return new CompareConditionInt(dataModelInt, _targetValue, _comparisionType, _valueDirection);
    }
}
