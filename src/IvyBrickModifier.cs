/// <summary>
/// A brick modifier with no state; Clone returns a new instance.
/// </summary>
public class IvyBrickModifier : AbstractBrickModifier
{
    public IvyBrickModifier() : base(null)
    {
    }

    public override AbstractBrickModifier Clone()
    {
        return new IvyBrickModifier();
    }
}
