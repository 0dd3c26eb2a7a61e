public class InitPlayerGUIDCommand : AbstractCommand
{
    public InitPlayerGUIDCommand() : base(null, null) {}

    public override void Execute()
    {
        // No player id service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
