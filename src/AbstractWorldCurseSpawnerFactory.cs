/// <summary>
/// An empty base type for the world curse spawner factories.
/// </summary>
public abstract class AbstractWorldCurseSpawnerFactory
{
}
