/// <summary>
/// Stores a health limit and a brick count, sets its world to SURVIVAL, and gives every mode it
/// creates those two values.
/// </summary>
public class SurvivalGameModeFactory : AbstractGameModeFactory
{
    private int _maxHealth;
    private int _bricks;

    public SurvivalGameModeFactory(int maxHealth, int bricks)
    {
        _maxHealth = maxHealth;
        _bricks = bricks;
        worldId = WorldId.SURVIVAL;
    }

    protected override AbstractGameMode _CreateGameMode()
    {
        return new SurvivalGameMode
        {
            maxHealth = _maxHealth,
            bricks = _bricks
        };
    }
}
