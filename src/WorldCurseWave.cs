/// <summary>
/// Curses with a min and a max. The protected constructor, which subclasses use, leaves both at
/// zero.
/// </summary>
public class WorldCurseWave
{
    public readonly WorldCurse[] curses;
    public readonly int min;
    public readonly int max;

    public WorldCurseWave(WorldCurse[] curses, int min, int max) : this(curses)
    {
        this.min = min;
        this.max = max;
    }

    protected WorldCurseWave(WorldCurse[] curses)
    {
        this.curses = curses;
    }
}
