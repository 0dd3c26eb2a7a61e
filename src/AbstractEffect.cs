/// <summary>
/// An empty base type that groups the effect classes.
/// </summary>
public abstract class AbstractEffect
{
}
