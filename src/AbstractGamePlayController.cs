using System;
using UnityEngine;

/// <summary>
/// The GAME state: spawns each brick above the tower, lets it fall at the drop speed and places it
/// on landing, or drops it for one health less. Finishes when no brick is left.
/// </summary>
public abstract class AbstractGamePlayController : AbstractStateController
{
    // MEMBERS: ---------------------------------------------------------------

    public event Action<Brick> spawnBrick;
    public event Action<Brick> placeBrick;
    public event Action<WorldObject, string> worldObjectRequest;

    protected AbstractAIBehavior _aiBehavior;

    private Brick _brick;

    // INIT: ------------------------------------------------------------------

    protected AbstractGamePlayController(AbstractAIBehavior aiBehavior)
    {
        _aiBehavior = aiBehavior;
    }

    // PUBLIC: ----------------------------------------------------------------

    public void Inject(IInjectable injectable)
    {
        if (injectable is IGamePlayControllerInjectable gamePlayControllerInjectable)
        {
            gamePlayControllerInjectable.SetGamePlayController(this);
        }
    }

    public void FixedUpdate()
    {
        Tower tower = _gameController.tower;
        GameModel gameModel = _gameController.gameModel;
        if (_brick == null)
        {
            _Spawn(tower);
            return;
        }

        _brick.y -= gameModel.GetDataModel<DataModelFloat>("DROP_SPEED").value * Time.fixedDeltaTime;
        if (_brick.y > tower.GetLandingHeight(_brick))
        {
            _Move();
            return;
        }

        if (_gameController.brickDroppedChecker.IsDropped(_brick, tower))
        {
            gameModel.GetDataModel<DataModelInt>("HEALTH").value--;
            _brick.Cleanup();
        }
        else
        {
            tower.AddBrick(_brick);
            _Move();
            gameModel.GetDataModel<DataModelFloat>("TOWER_HEIGHT").value = tower.height;
            gameModel.GetDataModel<DataModelFloat>("HIGHEST_TOWER").value = tower.height;
            gameModel.GetDataModel<DataModelFloat>("WIDEST_TOWER").value = tower.width;
            if (placeBrick != null)
            {
                placeBrick(_brick);
            }
        }
        _brick = null;
    }

    // PROTECTED: -------------------------------------------------------------

    /// <summary>
    /// The next brick's name, or null when none is left.
    /// </summary>
    protected abstract string _GetNextBrickName();

    // PRIVATE: ---------------------------------------------------------------

    private void _Spawn(Tower tower)
    {
        string name = _GetNextBrickName();
        if (name == null)
        {
            _OnFinished();
            return;
        }

        // Kept in a local until its object exists, so that after a refused request the next spawn
        // takes the next brick.
        Brick brick = new Brick(name);
        brick.x = (tower.floor.width - brick.width) / 2;
        brick.y = tower.height + Settings.game.brickSpawnOffset;
        if (_aiBehavior != null)
        {
            _aiBehavior.PositionBrick(brick, tower);
        }
        if (worldObjectRequest != null)
        {
            worldObjectRequest(brick, name);
        }
        _brick = brick;
        _Move();
        if (spawnBrick != null)
        {
            spawnBrick(_brick);
        }
    }

    private void _Move()
    {
        _brick.gameObject.transform.localPosition = new Vector3(_brick.x, _brick.y, 0f);
    }
}
