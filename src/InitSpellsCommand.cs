public class InitSpellsCommand : AbstractCommand
{
    public InitSpellsCommand() : base(null, null) {}

    public override void Execute()
    {
        // No spell service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
