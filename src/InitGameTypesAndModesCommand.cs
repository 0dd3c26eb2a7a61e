/// <summary>
/// Registers game mode factories for the puzzle and survival world types. LocalGameController looks
/// these up by game type, and an unregistered type throws there, so this command has to run before
/// such a game starts.
/// </summary>
public class InitGameTypesAndModesCommand : AbstractCommand
{
    public InitGameTypesAndModesCommand() : base(null, null) {}

    public override void Execute()
    {
        GameModeManager manager = Singleton<GameModeManager>.instance;
        manager.RegisterGameModeFactory(WorldType.PUZZLE, new EndlessPuzzleGameModeFactory(3));
        manager.RegisterGameModeFactory(WorldType.SURVIVAL, new MultiplayerSurvivalModeProFactory().Create());
        _CommandDone(CommandState.SUCCESS);
    }
}
