/// <summary>
/// Wraps the spells that RubberBandingSpellPicker draws from by weight.
/// </summary>
public class SpellSet
{
    public readonly SpellStruct[] spells;

    public SpellSet(params SpellStruct[] spells)
    {
        this.spells = spells;
    }
}
