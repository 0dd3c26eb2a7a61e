/// <summary>
/// Creates a curse spawner for the GameModel of a given game.
/// </summary>
public interface ICurseSpawnerFactory
{
    AbstractCurseSpawner CreateCurseSpawner(GameModel gameModel);
}
