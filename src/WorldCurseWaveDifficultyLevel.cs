/// <summary>
/// The waves of one difficulty level, kept as the array passed.
/// </summary>
public class WorldCurseWaveDifficultyLevel
{
    public readonly WorldCurseWave[] waves;

    public WorldCurseWaveDifficultyLevel(WorldCurseWave[] waves)
    {
        this.waves = waves;
    }
}
