/// <summary>
/// A spell set and the conditions under which it is drawn from; a null condition always holds.
/// </summary>
public class SpellSetRuleFactory
{
    public readonly AbstractConditionFactory conditionFactory;
    public readonly SpellSet spellSet;
    public readonly AbstractConditionFactory extraConditionFactory;

    public SpellSetRuleFactory(AbstractConditionFactory conditionFactory, SpellSet spellSet, AbstractConditionFactory extraConditionFactory)
    {
        this.conditionFactory = conditionFactory;
        this.spellSet = spellSet;
        this.extraConditionFactory = extraConditionFactory;
    }
}
