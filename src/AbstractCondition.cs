/// <summary>
/// The base of the conditions. _Compare tests equality for EQUAL, and value &lt; target for any
/// other comparison.
/// </summary>
public abstract class AbstractCondition
{
    public abstract bool IsMet();

    protected static bool _Compare(float value, float target, ComparisonType comparisonType)
    {
        return comparisonType == ComparisonType.EQUAL ? value == target : value < target;
    }
}
