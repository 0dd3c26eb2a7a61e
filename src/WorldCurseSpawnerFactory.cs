/// <summary>
/// Only built: the meaning of the four numbers is not shown by the callers.
/// </summary>
public class WorldCurseSpawnerFactory : AbstractWorldCurseSpawnerFactory
{
    public readonly WorldCurseWaveDifficultyLevel[] levels;
    public readonly int value1;
    public readonly int value2;
    public readonly int value3;
    public readonly int value4;

    public WorldCurseSpawnerFactory(WorldCurseWaveDifficultyLevel[] levels, int value1, int value2, int value3, int value4)
    {
        this.levels = levels;
        this.value1 = value1;
        this.value2 = value2;
        this.value3 = value3;
        this.value4 = value4;
    }
}
