/// <summary>
/// Holds no data: it passes null to its base and clones as a fresh instance.
/// </summary>
public class PetrifyBrickModifier : AbstractBrickModifier
{
    public PetrifyBrickModifier() : base(null)
    {
    }

    public override AbstractBrickModifier Clone()
    {
        return new PetrifyBrickModifier();
    }
}
