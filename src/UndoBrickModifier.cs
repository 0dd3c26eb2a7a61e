/// <summary>
/// Carries no data: passes null to its base and clones as new.
/// </summary>
public class UndoBrickModifier : AbstractBrickModifier
{
    public UndoBrickModifier() : base(null)
    {
    }

    public override AbstractBrickModifier Clone()
    {
        return new UndoBrickModifier();
    }
}
