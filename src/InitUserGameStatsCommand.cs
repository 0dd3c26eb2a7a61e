public class InitUserGameStatsCommand : AbstractCommand
{
    public InitUserGameStatsCommand() : base(null, null) {}

    public override void Execute()
    {
        // No user game stats service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
