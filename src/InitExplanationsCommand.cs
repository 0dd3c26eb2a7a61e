public class InitExplanationsCommand : AbstractCommand
{
    public InitExplanationsCommand() : base(null, null) {}

    public override void Execute()
    {
        // No explanations in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
