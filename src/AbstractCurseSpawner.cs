/*
 * Subclasses tick on Update with the frame's seconds and call _OnCurseSpawned, which raises
 * curseSpawned only when there are listeners.
 */
using System;

public abstract class AbstractCurseSpawner
{
    public event Action<string> curseSpawned;

    protected GameModel _gameModel;

    protected AbstractCurseSpawner(GameModel gameModel)
    {
        _gameModel = gameModel;
    }

    public abstract void Update(float deltaTime);

    protected void _OnCurseSpawned(string curse)
    {
        curseSpawned?.Invoke(curse);
    }
}
