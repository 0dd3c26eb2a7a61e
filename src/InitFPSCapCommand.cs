public class InitFPSCapCommand : AbstractCommand
{
    public InitFPSCapCommand() : base(null, null) {}

    public override void Execute()
    {
        // No frame rate to cap: the stand-in has no Application.targetFrameRate; the host runs each frame.
        _CommandDone(CommandState.SUCCESS);
    }
}
