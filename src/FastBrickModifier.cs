/// <summary>
/// A brick modifier with no state; Clone returns a new instance.
/// </summary>
public class FastBrickModifier : AbstractBrickModifier
{
    public FastBrickModifier() : base(null)
    {
    }

    public override AbstractBrickModifier Clone()
    {
        return new FastBrickModifier();
    }
}
