public class InitPlayerStatsCommand : AbstractCommand
{
    public InitPlayerStatsCommand() : base(null, null) {}

    public override void Execute()
    {
        // No player stats service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
