public class InitStatesCommand : AbstractCommand
{
    public InitStatesCommand() : base(null, null) {}

    public override void Execute()
    {
        // Each state opens the scene of the same name.
        foreach (string state in ReflectionUtil.GetConstantNames(typeof(StateName)))
        {
            Singleton<StateManager>.instance.RegisterState(state, state);
        }
        _CommandDone(CommandState.SUCCESS);
    }
}
