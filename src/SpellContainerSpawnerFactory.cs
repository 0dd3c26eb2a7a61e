/// <summary>
/// An empty class; TargetHeightSpellContainerSpawnerFactory derives from it.
/// </summary>
public class SpellContainerSpawnerFactory
{
}
