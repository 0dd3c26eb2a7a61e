/// <summary>
/// Creates a spell picker for the GameModel of a given game.
/// </summary>
public interface ISpellPickerFactory
{
    AbstractSpellPicker CreateSpellPicker(GameModel gameModel);
}
