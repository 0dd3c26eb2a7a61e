public class InitAudioResourcesCommand : AbstractCommand
{
    public InitAudioResourcesCommand() : base(null, null) {}

    public override void Execute()
    {
        // No audio in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
