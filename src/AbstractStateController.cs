using System;

/// <summary>
/// One state of a game. It raises finished when done, and the game starts its next state.
/// </summary>
public abstract class AbstractStateController : IInjectable
{
    public event Action finished;

    protected AbstractGameController _gameController;

    /// <summary>
    /// Called by the game controller when this state is injected.
    /// </summary>
    public void SetGameController(AbstractGameController gameController)
    {
        _gameController = gameController;
    }

    public virtual void Start()
    {
    }

    public virtual void Stop()
    {
    }

    public virtual void Update()
    {
    }

    protected void _OnFinished()
    {
        if (finished != null)
        {
            finished();
        }
    }
}
