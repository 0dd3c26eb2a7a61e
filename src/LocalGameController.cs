/*
 * When a game type is given, _Init takes the mode's factories; otherwise it relies on the floor
 * and drop speed factories already held by the base class. It then builds the floor, gives it to
 * the tower and sets up one health model per player. Each state controller is injected with this
 * controller, gameplay controllers get their world object requests routed here, and each is added
 * under its state name. The game-finished handler is attached to whichever controller the loop
 * assigned last.
 */
using System.Collections.Generic;

/// <summary>
/// A game on this machine through INTRO, GAME, FINISH and BASK; customStateControllers replace the
/// defaults by name, and GAME has none. A game type's mode gives the floor, bricks, drop speed,
/// dropped check and starting health.
/// </summary>
public class LocalGameController : AbstractGameController
{
    // MEMBERS: ---------------------------------------------------------------

    public Dictionary<string, AbstractStateController> customStateControllers;

    protected List<DataModelInt> _playerStats = new List<DataModelInt>();

    private string _gameType;

    // INIT: ------------------------------------------------------------------

    public LocalGameController(string id, string gameType = null) : base(id)
    {
        // A null game type skips the mode lookup in _Init.
        _gameType = gameType;
    }

    protected override void _Init()
    {
        if (_gameType != null)
        {
            // GameModeManager indexes its dictionary directly, so a type with no registered
            // factory throws here; see InitGameTypesAndModesCommand.
            AbstractGameMode gameMode = GameModeManager.instance.GetGameModeFactory(_gameType).CreateGameMode();
            _floorFactory = gameMode.floorFactory;
            brickPicker = gameMode.brickPickerFactory.CreateBrickPicker();
            _dropSpeedControllerFactory = gameMode.dropSpeedControllerFactory;
            // The dropped checker is optional; with no factory, brickDroppedChecker keeps whatever
            // the base class holds.
            if (gameMode.brickDroppedCheckerFactory != null)
            {
                brickDroppedChecker = gameMode.brickDroppedCheckerFactory.CreateBrickDroppedChecker();
            }
            // GetDataModel returns null for a missing HEALTH model, and either assignment below
            // would then throw; other modes leave HEALTH as it is.
            DataModelInt health = _gameModel.GetDataModel<DataModelInt>("HEALTH");
            if (gameMode is EndlessPuzzleGameMode puzzleMode)
            {
                health.value = puzzleMode.lives;
            }
            else if (gameMode is SurvivalGameMode survivalMode)
            {
                health.value = survivalMode.maxHealth;
            }
        }

        // _floorFactory must be set by now, either by the mode above or beforehand when no game
        // type was given.
        Floor floor = _floorFactory.CreateFloor(_brickContainer);
        _RegisterInitableWorldObject(floor);
        RequestWorldObject(floor, _floorFactory.resourceName, _gameWorldContainer.transform.position, _gameWorldContainer.layer, -2);
        _tower.floor = floor;

        // The count here is one player; subclasses can override _InitPlayerStats to set up more.
        _InitPlayerStats(1);

        // Declared outside the loop so that the last assigned controller is still available after
        // the loop ends.
        AbstractStateController stateController = null;
        foreach (string name in new string[] { "INTRO", "GAME", "FINISH", "BASK" })
        {
            // A custom controller of the same name wins. When the name is missing, TryGetValue
            // sets stateController to null, and the fallback below replaces it.
            if (customStateControllers == null || !customStateControllers.TryGetValue(name, out stateController))
            {
                // GAME has no default, so it is skipped unless customStateControllers supplies
                // one.
                stateController = name == "INTRO" ? new GameIntroController()
                    : name == "FINISH" ? new GameFinishController(true, true, true)
                    : name == "BASK" ? (AbstractStateController)new GameBaskController(true) : null;
            }
            if (stateController == null)
            {
                continue;
            }

            InjectionUtil.Inject(this, stateController);
            if (stateController is AbstractGamePlayController gamePlayController)
            {
                gamePlayController.worldObjectRequest += _HandleWorldObjectRequest;
            }
            AddStateController(name, stateController);
        }

        // The game ends when its last state ends.
        stateController.finished += _HandleGameFinished;
    }

    /// <summary>
    /// One health per player.
    /// </summary>
    protected virtual void _InitPlayerStats(int numPlayers)
    {
        // A numPlayers of zero or less adds nothing.
        for (int i = 0; i < numPlayers; i++)
        {
            _playerStats.Add(new DataModelInt { value = Settings.game.maxHealth });
        }
    }
}
