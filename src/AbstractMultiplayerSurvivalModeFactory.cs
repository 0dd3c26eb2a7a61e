/// <summary>
/// Base of the factories that build a SurvivalGameModeFactory through Create.
/// </summary>
public abstract class AbstractMultiplayerSurvivalModeFactory
{
    public abstract SurvivalGameModeFactory Create();
}
