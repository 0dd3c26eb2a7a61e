/// <summary>
/// A brick modifier with no state; Clone returns a new instance.
/// </summary>
public class IceBrickModifier : AbstractBrickModifier
{
    public IceBrickModifier() : base(null)
    {
    }

    public override AbstractBrickModifier Clone()
    {
        return new IceBrickModifier();
    }
}
