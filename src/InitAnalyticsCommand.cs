public class InitAnalyticsCommand : AbstractCommand
{
    public InitAnalyticsCommand() : base(null, null) {}

    public override void Execute()
    {
        // No analytics service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
