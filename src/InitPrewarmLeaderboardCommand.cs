public class InitPrewarmLeaderboardCommand : AbstractCommand
{
    public InitPrewarmLeaderboardCommand() : base(null, null) {}

    public override void Execute()
    {
        // No leaderboard service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
