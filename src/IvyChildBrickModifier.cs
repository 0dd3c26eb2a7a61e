/// <summary>
/// A brick modifier with no state; Clone returns a new instance.
/// </summary>
public class IvyChildBrickModifier : AbstractBrickModifier
{
    public IvyChildBrickModifier() : base(null)
    {
    }

    public override AbstractBrickModifier Clone()
    {
        return new IvyChildBrickModifier();
    }
}
