public class InitDLCCommand : AbstractCommand
{
    public InitDLCCommand() : base(null, null) {}

    public override void Execute()
    {
        // No DLC service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
