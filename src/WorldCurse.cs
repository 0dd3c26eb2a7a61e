/// <summary>
/// A set of effects and a flag, both fixed at construction.
/// </summary>
public class WorldCurse
{
    public readonly AbstractEffect[] effects;
    public readonly bool flag;

    public WorldCurse(AbstractEffect[] effects, bool flag)
    {
        this.effects = effects;
        this.flag = flag;
    }
}
