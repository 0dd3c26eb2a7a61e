/*
 * Init runs in a fixed order: it builds the world container with a Bricks child, the tower and a
 * GameModel with five data models, then runs the subclass's _Init, creates the drop speed
 * controller, inits the registered world objects, starts the brick pack behaviour, hooks frames
 * and starts the first state. Each state's finished event starts the next state; after the last
 * one the current state is null. Each frame goes to the current state and to the drop speed
 * controller, and each fixed frame goes only to a gameplay state. Inject connects states to this
 * game and to its spawned bricks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One game: its world containers, tower and data models, and its states, run one after the other
/// in order of adding. Frames come from an UpdateHandler on the world container.
/// </summary>
public abstract class AbstractGameController
{
    // MEMBERS: ---------------------------------------------------------------

    public event Action<Brick> brickSpawned;
    public event Action gameFinished;

    /// <summary>
    /// Set once by the constructor, and used in the world container's name, e.g. "GameWorld " + id.
    /// </summary>
    public string id { get; private set; }
    /// <summary>
    /// Read by Init and by each spawn, so it must be set before Init; null means no brick pack
    /// behaviour and no graphic suffix.
    /// </summary>
    public string brickPack;
    /// <summary>
    /// AutoBuildGamePlayController takes its bricks from this picker; a subclass can replace it
    /// before the states ask for bricks.
    /// </summary>
    public IBrickPicker brickPicker = new RandomNamedBrickPickerFactory().CreateBrickPicker();
    /// <summary>
    /// Unforgiving: a landing brick with even one column over a gap is dropped and costs one
    /// health.
    /// </summary>
    public BrickDroppedChecker brickDroppedChecker = new BrickDroppedChecker(true);

    protected GameObject _gameWorldContainer;
    protected GameObject _brickContainer;
    protected FloorFactory _floorFactory = new FloorFactory("FLOOR_RACE", 12.5f);
    /// <summary>
    /// Read in Init only after _Init has run, so a subclass can replace it in _Init.
    /// </summary>
    protected DropSpeedControllerFactory _dropSpeedControllerFactory = new DropSpeedControllerFactory(Settings.game.brickDropSpeedDefault);
    protected Tower _tower;
    protected GameModel _gameModel;
    /// <summary>
    /// Null before Init, when no state was added, and after the last state finishes.
    /// </summary>
    protected AbstractStateController _currentStateController;

    private List<AbstractStateController> _stateControllers = new List<AbstractStateController>();
    private List<WorldObject> _worldObjects = new List<WorldObject>();
    private DropSpeedController _dropSpeedController;
    private BrickPackBehaviour _brickPackBehaviour;

    // INIT: ------------------------------------------------------------------

    protected AbstractGameController(string idIn)
    {
        id = idIn;
    }

    /// <summary>
    /// Data models: TOWER_HEIGHT, WIDEST_TOWER, HIGHEST_TOWER, DROP_SPEED (floats) and HEALTH (int).
    /// </summary>
    public void Init()
    {
        // Nothing parents this container, so it sits at the scene root.
        _gameWorldContainer = new GameObject("GameWorld " + id);
        _brickContainer = new GameObject("Bricks");
        // Instances from RequestWorldObject go under this child, so bricks move with the world
        // container.
        _brickContainer.transform.SetParent(_gameWorldContainer.transform);

        _tower = new Tower();
        _gameModel = new GameModel();
        DataModelFloat dropSpeedModel = new DataModelFloat();
        DataModelFloat highestTowerModel = new DataModelFloat();
        // The gameplay state writes tower.height into this model after each placed brick.
        _gameModel.AddDataModel("TOWER_HEIGHT", new TowerHeightModel());
        _gameModel.AddDataModel("WIDEST_TOWER", new DataModelFloat());
        _gameModel.AddDataModel("HIGHEST_TOWER", highestTowerModel);
        _gameModel.AddDataModel("DROP_SPEED", dropSpeedModel);
        // Starts at full health and drops by one for each dropped brick.
        _gameModel.AddDataModel("HEALTH", new DataModelInt { value = Settings.game.maxHealth });

        // Runs after the models exist, so the subclass can read them here. States and world
        // objects must also be added here, because _StartState(0) runs below.
        _Init();

        // The same DROP_SPEED model that the gameplay state reads, and the HIGHEST_TOWER model it
        // writes, are passed in here.
        _dropSpeedController = _dropSpeedControllerFactory.CreateDropSpeedController(dropSpeedModel, highestTowerModel);
        // Runs once now and then in every _Update.
        _dropSpeedController.Update();

        foreach (WorldObject worldObject in _worldObjects)
        {
            worldObject.Init();
        }

        // A null brickPack skips the lookup, and the manager may also return null; both cases
        // leave the behaviour null.
        _brickPackBehaviour = brickPack == null ? null : BrickPackManager.instance.GetBrickPackBehaviour(brickPack);
        if (_brickPackBehaviour != null)
        {
            // Injected before Start, so the behaviour can use this game when it starts.
            InjectionUtil.Inject(this, _brickPackBehaviour);
            _brickPackBehaviour.Start();
        }

        // Hooked once the game is built, so that a game whose Init threw gets no frames.
        UpdateHandler updateHandler = _gameWorldContainer.AddComponent<UpdateHandler>();
        updateHandler.update += _Update;
        updateHandler.fixedUpdate += _FixedUpdate;

        // With no states, _StartState(0) leaves the current state null, so frames only update the
        // drop speed controller.
        _StartState(0);
    }

    // PUBLIC: ----------------------------------------------------------------

    public GameModel gameModel { get { return _gameModel; } }

    public Tower tower { get { return _tower; } }

    /// <summary>
    /// Gives a state this game, hooks a gameplay state's spawned bricks, then calls _Inject.
    /// </summary>
    public void Inject(IInjectable injectable)
    {
        // A gameplay state is also a state controller, so both branches run for it.
        if (injectable is AbstractStateController stateController)
        {
            stateController.SetGameController(this);
        }
        if (injectable is AbstractGamePlayController gamePlayController)
        {
            // This subscribes again on each call, so injecting the same state twice reports each
            // spawned brick twice.
            gamePlayController.spawnBrick += _HandleBrickSpawned;
        }
        _Inject(injectable);
    }

    public void RequestWorldObject(WorldObject worldObject, string resourceName, Vector3 position, int layer, int sortingOrder)
    {
        // The instance goes under Bricks at the given world position. The sorting order is set
        // only when a Renderer sits on the instance's root object.
        GameObject instance = ResourceManager.instance.InstantiateByName(resourceName);
        instance.transform.SetParent(_brickContainer.transform);
        instance.transform.position = position;
        instance.layer = layer;
        Renderer renderer = instance.GetComponent<Renderer>();
        if (renderer != null)
        {
            renderer.sortingOrder = sortingOrder;
        }
        worldObject.SetGameObject(instance);
    }

    // PROTECTED: -------------------------------------------------------------

    protected abstract void _Init();

    protected void AddStateController(string name, AbstractStateController stateController)
    {
        // States run in the order of these calls.
        _stateControllers.Add(stateController);
        stateController.finished += _HandleStateFinished;
    }

    protected void _RegisterInitableWorldObject(WorldObject worldObject)
    {
        _worldObjects.Add(worldObject);
    }

    /// <summary>
    /// Hands the injectable on to the gameplay states.
    /// </summary>
    protected virtual void _Inject(IInjectable injectable)
    {
        // Only gameplay states get the injectable; other states are skipped.
        foreach (AbstractStateController stateController in _stateControllers)
        {
            if (stateController is AbstractGamePlayController gamePlayController)
            {
                gamePlayController.Inject(injectable);
            }
        }
    }

    protected virtual void _FixedUpdate()
    {
        if (_currentStateController is AbstractGamePlayController gamePlayController)
        {
            gamePlayController.FixedUpdate();
        }
    }

    /// <summary>
    /// A subclass can override this to act on a spawned brick before _OnBrickSpawned runs.
    /// </summary>
    protected virtual void _HandleBrickSpawned(Brick brick)
    {
        _OnBrickSpawned(brick);
    }

    protected void _OnBrickSpawned(Brick brick)
    {
        if (brickPack != null)
        {
            // For example, brick "T" with pack "GOLD" gets the graphic "T_GOLD".
            brick.SetGraphic(brick.resourceId + "_" + brickPack);
        }
        if (brickSpawned != null)
        {
            brickSpawned(brick);
        }
    }

    protected void _HandleWorldObjectRequest(WorldObject worldObject, string resourceName)
    {
        // Places the object at the Bricks container's position, on the world container's layer,
        // with sorting order 0.
        RequestWorldObject(worldObject, resourceName, _brickContainer.transform.position, _gameWorldContainer.layer, 0);
    }

    protected void _HandleGameFinished()
    {
        // The brick pack stops before listeners hear that the game is finished.
        if (_brickPackBehaviour != null)
        {
            _brickPackBehaviour.Stop();
        }
        if (gameFinished != null)
        {
            gameFinished();
        }
    }

    // PRIVATE: ---------------------------------------------------------------

    private void _Update()
    {
        if (_currentStateController != null)
        {
            _currentStateController.Update();
        }
        _dropSpeedController.Update();
    }

    /// <summary>
    /// With two states, when state 1 finishes, IndexOf gives 1, the index becomes 2, which is past
    /// the end, so the current state becomes null after state 1 is stopped.
    /// </summary>
    private void _StartState(int index)
    {
        if (_currentStateController != null)
        {
            // The old state stops before the next one starts.
            _currentStateController.Stop();
        }
        _currentStateController = index < _stateControllers.Count ? _stateControllers[index] : null;
        if (_currentStateController != null)
        {
            _currentStateController.Start();
        }
    }

    private void _HandleStateFinished()
    {
        _StartState(_stateControllers.IndexOf(_currentStateController) + 1);
    }
}
