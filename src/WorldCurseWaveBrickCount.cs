/// <summary>
/// A wave with a brick count; its min and max stay zero.
/// </summary>
public class WorldCurseWaveBrickCount : WorldCurseWave
{
    public readonly int bricks;

    public WorldCurseWaveBrickCount(WorldCurse[] curses, int bricks) : base(curses)
    {
        this.bricks = bricks;
    }
}
