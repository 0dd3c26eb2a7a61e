public class InitSpeechAudioCommand : AbstractCommand
{
    public InitSpeechAudioCommand() : base(null, null) {}

    public override void Execute()
    {
        // No speech audio in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
