public class InitTrophiesCommand : AbstractCommand
{
    public InitTrophiesCommand() : base(null, null) {}

    public override void Execute()
    {
        // No trophy service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
