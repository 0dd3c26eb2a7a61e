public class InitUserManagerCommand : AbstractCommand
{
    public InitUserManagerCommand() : base(null, null) {}

    public override void Execute()
    {
        // No user manager in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
