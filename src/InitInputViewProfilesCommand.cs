public class InitInputViewProfilesCommand : AbstractCommand
{
    public InitInputViewProfilesCommand() : base(null, null) {}

    public override void Execute()
    {
        // The keyboard is the one input method here (KeyInputMethod's controller id).
        Singleton<InputViewManager>.instance.SetProfile("KEYBOARD");
        _CommandDone(CommandState.SUCCESS);
    }
}
