public class InitNetCommand : AbstractCommand
{
    public InitNetCommand() : base(null, null) {}

    public override void Execute()
    {
        // No network service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
