/// <summary>
/// An effect type that declares no members beyond those of AbstractEffect.
/// </summary>
public class GetCurrentBrickEffect : AbstractEffect
{
}
