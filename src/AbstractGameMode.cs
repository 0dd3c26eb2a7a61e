/// <summary>
/// The settings and sub-factories of one game, handed over by its AbstractGameModeFactory.
/// </summary>
public abstract class AbstractGameMode
{
    /// <summary>
    /// Plain settings that this class itself never reads.
    /// </summary>
    public float windStrengthMax;
    public float windStrengthMin;
    public int initialWindDirection;

    /// <summary>
    /// Each factory below can be set only through its Set method, so it stays null until that
    /// method is called.
    /// </summary>
    public DropSpeedControllerFactory dropSpeedControllerFactory { get; private set; }
    public ISpellPickerFactory spellPickerFactory { get; private set; }
    public ICurseSpawnerFactory curseSpawnerFactory { get; private set; }
    public IBrickPickerFactory brickPickerFactory { get; private set; }
    public BackgroundsFactory backgroundFactory { get; private set; }
    public FloorFactory floorFactory { get; private set; }
    public string roofResourceName { get; private set; }
    public SpellContainerSpawnerFactory spellContainerSpawnerFactory { get; private set; }
    public int worldId { get; private set; }
    public BrickDroppedCheckerFactory brickDroppedCheckerFactory { get; private set; }
    public AbstractWorldCurseSpawnerFactory worldCurseSpawnerFactory { get; private set; }

    // PUBLIC: ----------------------------------------------------------------

    public virtual void Init()
    {
        // Only the brick picker factory is inited here, and only when one was set; subclasses can
        // override Init to do more.
        if (brickPickerFactory != null)
        {
            brickPickerFactory.Init();
        }
    }

    public void SetDropSpeedControllerFactory(DropSpeedControllerFactory v) { dropSpeedControllerFactory = v; }
    public void SetSpellPickerFactory(ISpellPickerFactory v) { spellPickerFactory = v; }
    public void SetCurseSpawnerFactory(ICurseSpawnerFactory v) { curseSpawnerFactory = v; }
    public void SetBrickPickerFactory(IBrickPickerFactory v) { brickPickerFactory = v; }
    public void SetBackgroundFactory(BackgroundsFactory v) { backgroundFactory = v; }
    public void SetFloorFactory(FloorFactory v) { floorFactory = v; }
    public void SetRoofResourceName(string v) { roofResourceName = v; }
    public void SetSpellContainerSpawnerFactory(SpellContainerSpawnerFactory v) { spellContainerSpawnerFactory = v; }
    /// <summary>
    /// Stored as given.
    /// </summary>
    public void SetWorldId(int v) { worldId = v; }
    public void SetBrickDroppedCheckerFactory(BrickDroppedCheckerFactory v) { brickDroppedCheckerFactory = v; }
    public void SetWorldCurseSpawnerFactory(AbstractWorldCurseSpawnerFactory v) { worldCurseSpawnerFactory = v; }
}
