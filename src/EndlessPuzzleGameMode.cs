/// <summary>
/// A single-player game mode with a lives count, which LocalGameController copies into HEALTH.
/// </summary>
public class EndlessPuzzleGameMode : AbstractSinglePlayerGameMode
{
    public int lives;
}
