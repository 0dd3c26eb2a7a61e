/// <summary>
/// Base of the spell pickers; PickSpell returns one spell's name.
/// </summary>
public abstract class AbstractSpellPicker
{
    public abstract string PickSpell();
}
