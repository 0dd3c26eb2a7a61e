public class InitFontsCommand : AbstractCommand
{
    public InitFontsCommand() : base(null, null) {}

    public override void Execute()
    {
        // Fonts are art that this code lacks.
        _CommandDone(CommandState.SUCCESS);
    }
}
