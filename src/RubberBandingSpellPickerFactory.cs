/// <summary>
/// Keeps the rules it is given and builds, for each game model, a picker whose conditions are made
/// for that model.
/// </summary>
public class RubberBandingSpellPickerFactory : ISpellPickerFactory
{
    private SpellSetRuleFactory[] _rules;

    public RubberBandingSpellPickerFactory(params SpellSetRuleFactory[] rules)
    {
        _rules = rules;
    }

    public AbstractSpellPicker CreateSpellPicker(GameModel gameModel)
    {
        return new RubberBandingSpellPicker(_rules, gameModel);
    }
}
