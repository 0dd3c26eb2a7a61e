/// <summary>
/// Runs OutputUsedCharactersCommand's Execute directly, then reports its own success.
/// </summary>
public class InitDebugCommand : AbstractCommand
{
    public InitDebugCommand() : base(null, null) {}

    public override void Execute()
    {
        new OutputUsedCharactersCommand().Execute();
        _CommandDone(CommandState.SUCCESS);
    }
}
