public class InitSteamManagerCommand : AbstractCommand
{
    public InitSteamManagerCommand() : base(null, null) {}

    public override void Execute()
    {
        // No Steam in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
