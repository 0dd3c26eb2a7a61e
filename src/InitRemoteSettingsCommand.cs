public class InitRemoteSettingsCommand : AbstractCommand
{
    public InitRemoteSettingsCommand() : base(null, null) {}

    public override void Execute()
    {
        // No remote settings service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
