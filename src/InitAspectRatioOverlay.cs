public class InitAspectRatioOverlay : AbstractCommand
{
    public InitAspectRatioOverlay() : base(null, null) {}

    public override void Execute()
    {
        // No aspect ratio overlay in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
