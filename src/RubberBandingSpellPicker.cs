/*
 * Builds each rule's conditions once, at construction, for one game model. PickSpell then checks
 * the rules in order and makes a weighted random draw from the first rule whose two conditions
 * both hold.
 */
using UnityEngine;

/// <summary>
/// Draws by weight from the spell set of the first rule whose conditions hold; null when none does.
/// </summary>
public class RubberBandingSpellPicker : AbstractSpellPicker
{
    private SpellSetRuleFactory[] _rules;
    private AbstractCondition[] _conditions;
    private AbstractCondition[] _extraConditions;

    public RubberBandingSpellPicker(SpellSetRuleFactory[] rules, GameModel gameModel)
    {
        _rules = rules;
        _conditions = new AbstractCondition[rules.Length];
        _extraConditions = new AbstractCondition[rules.Length];
        for (int i = 0; i < rules.Length; i++)
        {
            // A missing factory leaves null here, and PickSpell counts null as met.
            _conditions[i] = rules[i].conditionFactory?.CreateCondition(gameModel);
            _extraConditions[i] = rules[i].extraConditionFactory?.CreateCondition(gameModel);
        }
    }

    public override string PickSpell()
    {
        for (int i = 0; i < _rules.Length; i++)
        {
            if ((_conditions[i] == null || _conditions[i].IsMet()) && (_extraConditions[i] == null || _extraConditions[i].IsMet()))
            {
                return _Pick(_rules[i].spellSet.spells);
            }
        }
        return null;
    }

    private static string _Pick(SpellStruct[] spells)
    {
        int total = 0;
        foreach (SpellStruct spell in spells)
        {
            total += spell.weight;
        }
        // The int overload of Random.Range excludes its maximum, so roll runs from 0 to total-1.
        // For example, weights 3 and 1 give a total of 4: rolls 0 to 2 pick the first spell and
        // roll 3 picks the second.
        int roll = Random.Range(0, total);
        foreach (SpellStruct spell in spells)
        {
            roll -= spell.weight;
            if (roll < 0)
            {
                return spell.name;
            }
        }
        // Reached for an empty set or when all weights are zero. The roll is then 0 and never
        // drops below 0.
        return null;
    }
}
