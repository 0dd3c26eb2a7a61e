/// <summary>
/// Holds a brick modifier, two flags and a data object, all set once by the constructor.
/// </summary>
public class ApplyModifierEffect : AbstractEffect
{
    private AbstractBrickModifier _modifier;
    private bool _flag1;
    private bool _flag2;
    private object _data;

    public ApplyModifierEffect(AbstractBrickModifier modifier, bool flag1, bool flag2, object data)
    {
        _modifier = modifier;
        _flag1 = flag1;
        _flag2 = flag2;
        _data = data;
    }
}
