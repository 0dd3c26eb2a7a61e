public class InitQualitySettingsCommand : AbstractCommand
{
    public InitQualitySettingsCommand() : base(null, null) {}

    public override void Execute()
    {
        // No quality settings in this code (nothing is rendered).
        _CommandDone(CommandState.SUCCESS);
    }
}
