/*
 * Holds the settings for one game mode and builds AbstractGameMode instances from them.
 * CreateGameMode gets a bare mode from the subclass through _CreateGameMode and hands it every
 * sub-factory and setting. It then raises preInit, calls Init, and only afterwards applies the
 * wind values in _ModifyGameMode. The public fields are read at each CreateGameMode call, so
 * changing them affects only modes created later. CreateSpellPicker and CreateCurseSpawner throw
 * when their factory was never assigned.
 */
using UnityEngine;

public abstract class AbstractGameModeFactory
{
    /// <summary>
    /// Raised once per CreateGameMode, after all setters have run but before Init, so listeners can
    /// still adjust the mode.
    /// </summary>
    public event System.Action<AbstractGameMode> preInit;

    public ISpellPickerFactory spellPickerFactory;
    public ICurseSpawnerFactory curseSpawnerFactory;
    public BrickDroppedCheckerFactory brickDroppedCheckerFactory;
    public IBrickPickerFactory brickPickerFactory = new RandomNamedBrickPickerFactory();
    public SpellContainerSpawnerFactory spellContainerSpawnerFactory = new SpellContainerSpawnerFactory();
    /// <summary>
    /// Settings.game is read when this factory is constructed, not when a mode is created.
    /// </summary>
    public DropSpeedControllerFactory dropSpeedControllerFactory = new DropSpeedControllerFactory(Settings.game.brickDropSpeedDefault);
    public BackgroundsFactory backgroundFactory = new BackgroundsFactory(new System.Type[] { typeof(RaceBackground), typeof(FinishLineBackground), typeof(RaceForeground) });
    public FloorFactory floorFactory = new FloorFactory("FLOOR_RACE", 12.5f);
    public string roofResourceName = "ROOF_01";
    public float windStrengthMax = 1f;
    public float windStrengthMin = -1f;
    public int worldId;
    public AbstractWorldCurseSpawnerFactory worldCurseSpawnerFactory;
    public bool randomInitialWindDirection = false;
    public bool wizardInvinceable = false;
    public string[] ambientAudio = null;
    public MusicStruct[] musicAudio = null;

    /// <summary>
    /// Percent chance, out of 100, that the next random initial wind direction is -1. Each pick
    /// moves it 10 toward the opposite direction. It stays within 0 to 100: at 0 no roll is below
    /// it, so the pick is 1 and it rises; at 100 every roll of 0 to 99 is below it, so the pick is
    /// -1 and it falls.
    /// </summary>
    private int _windDirectionChanceBalance = 50;

    protected AbstractGameModeFactory()
    {
    }

    public AbstractGameMode CreateGameMode()
    {
        // The base _CreateGameMode throws, so a concrete subclass must supply the mode.
        AbstractGameMode gameMode = _CreateGameMode();
        gameMode.SetDropSpeedControllerFactory(dropSpeedControllerFactory);
        gameMode.SetSpellPickerFactory(spellPickerFactory);
        gameMode.SetCurseSpawnerFactory(curseSpawnerFactory);
        gameMode.SetBrickPickerFactory(brickPickerFactory);
        gameMode.SetBackgroundFactory(backgroundFactory);
        gameMode.SetFloorFactory(floorFactory);
        gameMode.SetRoofResourceName(roofResourceName);
        gameMode.SetSpellContainerSpawnerFactory(spellContainerSpawnerFactory);
        gameMode.SetWorldId(worldId);
        gameMode.SetBrickDroppedCheckerFactory(brickDroppedCheckerFactory);
        gameMode.SetWorldCurseSpawnerFactory(worldCurseSpawnerFactory);

        _OnPreInit(gameMode);

        // Init runs before _ModifyGameMode, so the wind limits and direction are written after
        // initialisation.
        gameMode.Init();
        _ModifyGameMode(gameMode);

        return gameMode;
    }

    public AbstractSpellPicker CreateSpellPicker(GameModel gameModel)
    {
        // Fails with ArgumentNullException when no spell picker factory has been assigned, rather
        // than returning null.
        if (spellPickerFactory == null)
        {
            throw new System.ArgumentNullException("spellPickerFactory has not been set in InitGameTypesAndModesCommand!");
        }

        return spellPickerFactory.CreateSpellPicker(gameModel);
    }

    public AbstractCurseSpawner CreateCurseSpawner(GameModel gameModel)
    {
        if (curseSpawnerFactory == null)
        {
            throw new System.ArgumentNullException("curseSpawnerFactory has not been set in InitGameTypesAndModesCommand!");
        }

        return curseSpawnerFactory.CreateCurseSpawner(gameModel);
    }

    public IBrickPicker CreateBrickPicker()
    {
        return brickPickerFactory.CreateBrickPicker();
    }

    protected virtual void _ModifyGameMode(AbstractGameMode gameMode)
    {
        gameMode.windStrengthMax = windStrengthMax;
        gameMode.windStrengthMin = windStrengthMin;
        if (randomInitialWindDirection)
        {
            // Random.Range with ints excludes the upper bound, giving 0 to 99. Example: with the
            // balance at 50, a roll of 30 picks -1 and the balance drops to 40; a later roll of 45
            // then picks 1 and it returns to 50.
            gameMode.initialWindDirection = Random.Range(0, 100) < _windDirectionChanceBalance ? -1 : 1;
            _windDirectionChanceBalance += gameMode.initialWindDirection * 10;
        }
    }

    protected virtual AbstractGameMode _CreateGameMode()
    {
        throw new System.Exception("CreateGameMode should be implemented in sub class");
    }

    /// <summary>
    /// Only invokes the event when at least one handler is subscribed.
    /// </summary>
    private void _OnPreInit(AbstractGameMode gameMode)
    {
        if(preInit != null)
        {
            preInit(gameMode);
        }
    }
}
