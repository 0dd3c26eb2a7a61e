public class InitLeaderboardsCommand : AbstractCommand
{
    public InitLeaderboardsCommand() : base(null, null) {}

    public override void Execute()
    {
        // No leaderboard service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
