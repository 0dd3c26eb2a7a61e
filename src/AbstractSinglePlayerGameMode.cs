/// <summary>
/// A game mode that adds a scenery factory to the shared settings.
/// </summary>
public abstract class AbstractSinglePlayerGameMode : AbstractGameMode
{
    public SceneryFactory sceneryFactory;
}
