/// <summary>
/// Adds no members to AbstractEffect and works just as its base.
/// </summary>
public class SpawnMysteryBrickEffect : AbstractEffect
{
}
