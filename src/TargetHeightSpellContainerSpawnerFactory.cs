/// <summary>
/// Adds nothing to its base, which itself declares no members.
/// </summary>
public class TargetHeightSpellContainerSpawnerFactory : SpellContainerSpawnerFactory
{
}
