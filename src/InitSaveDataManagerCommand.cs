public class InitSaveDataManagerCommand : AbstractCommand
{
    public InitSaveDataManagerCommand() : base(null, null) {}

    public override void Execute()
    {
        // No save data manager in this code: SaveDataUtil needs no setup.
        _CommandDone(CommandState.SUCCESS);
    }
}
