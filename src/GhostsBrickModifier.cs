/// <summary>
/// A brick modifier holding one float, which Clone passes on to the copy.
/// </summary>
public class GhostsBrickModifier : AbstractBrickModifier
{
    private float _value;

    public GhostsBrickModifier(float value) : base(null)
    {
        _value = value;
    }

    public override AbstractBrickModifier Clone()
    {
        return new GhostsBrickModifier(_value);
    }
}
