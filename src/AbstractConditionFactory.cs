/// <summary>
/// Base type for factories that build a condition against a given GameModel's data.
/// </summary>
public abstract class AbstractConditionFactory
{
    public AbstractConditionFactory()
    {
    }

    public abstract AbstractCondition CreateCondition(GameModel gameModel);
}
