public class InitSteamDLCMappingCommand : AbstractCommand
{
    public InitSteamDLCMappingCommand() : base(null, null) {}

    public override void Execute()
    {
        // No Steam in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
