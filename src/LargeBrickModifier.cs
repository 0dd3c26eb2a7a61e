/// <summary>
/// A brick modifier with no state; Clone returns a new instance.
/// </summary>
public class LargeBrickModifier : AbstractBrickModifier
{
    public LargeBrickModifier() : base(null)
    {
    }

    public override AbstractBrickModifier Clone()
    {
        return new LargeBrickModifier();
    }
}
