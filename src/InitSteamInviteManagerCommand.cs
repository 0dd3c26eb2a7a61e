public class InitSteamInviteManagerCommand : AbstractCommand
{
    public InitSteamInviteManagerCommand() : base(null, null) {}

    public override void Execute()
    {
        // No Steam invites in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
