public class InitEffectTriggersCommand : AbstractCommand
{
    public InitEffectTriggersCommand() : base(null, null) {}

    public override void Execute()
    {
        // No effect triggers in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
