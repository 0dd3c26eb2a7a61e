/*
 * Builds a condition relating two named float data models from the GameModel, using the target
 * value and comparison settings kept by CompareConditionFloatFactory.
 */
using System;

public class DifferenceCompareConditionFloatFactory : CompareConditionFloatFactory
{
    private string _targetDataModelName;

    /// <summary>
    /// targetValue is taken as an int and widened to float by the base constructor.
    /// </summary>
    public DifferenceCompareConditionFloatFactory(string dataModelName, string targetDataModelName, int targetValue, ComparisonType comparisonTypeIn = ComparisonType.EQUAL, ValueDirection valueDirectionIn = ValueDirection.FREE) : base(dataModelName, targetValue, comparisonTypeIn, valueDirectionIn)
    {
        _targetDataModelName = targetDataModelName;
    }

    public override AbstractCondition CreateCondition(GameModel gameModel)
    {
        // Both models are looked up at each CreateCondition call, and either missing name throws.
        DataModelFloat dataModelFloat = gameModel.GetDataModel<DataModelFloat>(_dataModelName);
        if (dataModelFloat == null)
        {
            throw new System.Exception("GameModel does not contain DataModelFloat with name: " + _dataModelName);
        }

        DataModelFloat targetDataModelFloat = gameModel.GetDataModel<DataModelFloat>(_targetDataModelName);
        if (targetDataModelFloat == null)
        {
            throw new System.Exception("GameModel does not contain DataModelFloat with name: " + _targetDataModelName);
        }

        // Here _targetValue goes in directly, not wrapped in a DataModelFloat as in the base
        // class.
        return new DifferenceCompareConditionFloat(dataModelFloat, targetDataModelFloat, _targetValue, _comparisionType, _valueDirection);
    }
}
