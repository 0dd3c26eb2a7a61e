/// <summary>
/// Declares no members of its own; all its behaviour comes from AbstractEffect.
/// </summary>
public class SpawnMistEffect : AbstractEffect
{
}
