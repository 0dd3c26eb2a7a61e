/*
 * Game mode factory that adds its scenery factory to single-player modes after the base wind
 * setup. Other mode types get only the base changes.
 */
using UnityEngine;

public abstract class AbstractSinglePlayerGameModeFactory : AbstractGameModeFactory
{
    public SceneryFactory sceneryFactory = new SceneryFactory();

    public AbstractSinglePlayerGameModeFactory() : base()
    {
    }

    protected override void _ModifyGameMode(AbstractGameMode gameMode)
    {
        base._ModifyGameMode(gameMode);
        if(gameMode is AbstractSinglePlayerGameMode)
        {
			((AbstractSinglePlayerGameMode)gameMode).sceneryFactory = sceneryFactory;
        }
    }
}
