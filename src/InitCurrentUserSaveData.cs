public class InitCurrentUserSaveData : AbstractCommand
{
    public InitCurrentUserSaveData() : base(null, null) {}

    public override void Execute()
    {
        // No user save data service in this code.
        _CommandDone(CommandState.SUCCESS);
    }
}
