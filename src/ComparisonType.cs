/// <summary>
/// EQUAL tests for equality; any other value, such as LESS_THAN, tests value &lt; target.
/// </summary>
public enum ComparisonType
{
    EQUAL,
    LESS_THAN
}
