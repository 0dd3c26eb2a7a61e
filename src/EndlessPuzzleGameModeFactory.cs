/// <summary>
/// Sets up the endless puzzle mode: the puzzle world id, desert backgrounds, wind ambience, a
/// seeded puzzle floor of width 4 and a target-height spell container spawner. It creates
/// EndlessPuzzleGameMode instances that carry the life count given at construction.
/// </summary>
public class EndlessPuzzleGameModeFactory : AbstractSinglePlayerGameModeFactory
{
    private int _lives;

    public EndlessPuzzleGameModeFactory(int lives)
    {
        _lives = lives;

        ambientAudio = new string[] { "AMBIENCE_WIND" };

        backgroundFactory = new BackgroundsFactory(new System.Type[] { typeof(DesertBackgroundEndlessSun), typeof(DesertEndlessBackground), typeof(DesertDistortionBackground), typeof(DesertMultiplayerLaserBackground), typeof(WinnerHighlightBackground), typeof(DesertForeground), typeof(LoserHighlightBackground) });
        floorFactory = new PuzzleFloorFactory("FLOOR_PUZZLE", 10.0f, -1.0f, -1, 4);
        worldId = WorldId.PUZZLE;
        spellContainerSpawnerFactory = new TargetHeightSpellContainerSpawnerFactory();
    }

    protected override AbstractGameMode _CreateGameMode()
    {
        // Only lives is set here; the base CreateGameMode then applies the shared settings and
        // calls Init.
        return new EndlessPuzzleGameMode
        {
            lives = _lives
        };
    }
}
