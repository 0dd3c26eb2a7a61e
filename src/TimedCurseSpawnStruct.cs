/// <summary>
/// Due once the script has run for time seconds.
/// </summary>
public class TimedCurseSpawnStruct : AbstractCurseSpawnStruct
{
    public readonly float time;

    public TimedCurseSpawnStruct(string curse, float time) : base(curse)
    {
        this.time = time;
    }

    public override bool IsDue(float timeIn, GameModel gameModel)
    {
        return timeIn >= time;
    }
}
