/// <summary>
/// Carries no data: it passes null to its base, and Clone returns a new one.
/// </summary>
public class NoRotateBrickModifier : AbstractBrickModifier
{
    public NoRotateBrickModifier() : base(null)
    {
    }

    public override AbstractBrickModifier Clone()
    {
        return new NoRotateBrickModifier();
    }
}
