using System.Collections.Generic;

/// <summary>
/// The game mode factory of each game type.
/// </summary>
public class GameModeManager : Singleton<GameModeManager>
{
    private Dictionary<string, AbstractGameModeFactory> _factories = new Dictionary<string, AbstractGameModeFactory>();

    public void RegisterGameModeFactory(string gameType, AbstractGameModeFactory factory)
    {
        _factories[gameType] = factory;
    }

    public AbstractGameModeFactory GetGameModeFactory(string gameType)
    {
        return _factories[gameType];
    }
}
