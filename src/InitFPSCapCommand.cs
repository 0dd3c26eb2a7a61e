/*
 * Caps the target frame rate at 60 frames per second, then reports success.
 */
using UnityEngine;

public class InitFPSCapCommand : AbstractCommand
{
    public InitFPSCapCommand() : base(null, null) {}

    public override void Execute()
    {
        Application.targetFrameRate = 60;
        _CommandDone(CommandState.SUCCESS);
    }
}
