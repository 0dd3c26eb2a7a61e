/// <summary>
/// An effect type with no members of its own.
/// </summary>
public class ClearEffectPipeEffect : AbstractEffect
{
}
