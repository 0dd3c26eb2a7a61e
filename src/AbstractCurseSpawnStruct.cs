/// <summary>
/// One curse of a ScriptedCurseSpawner's script, and when it is due.
/// </summary>
public abstract class AbstractCurseSpawnStruct
{
    public readonly string curse;

    protected AbstractCurseSpawnStruct(string curse)
    {
        this.curse = curse;
    }

    /// <summary>
    /// time: seconds since the script (or its current run) started.
    /// </summary>
    public abstract bool IsDue(float time, GameModel gameModel);
}
