using System;

/// <summary>
/// One step of work. Execute ends, now or later, in _CommandDone, which sets the state and calls
/// back.
/// </summary>
public abstract class AbstractCommand
{
    public object data;
    public CommandState state { get; private set; }
    public Action<AbstractCommand> callback;

    // INIT: ------------------------------------------------------------------

    protected AbstractCommand(object data, Action<AbstractCommand> callback)
    {
        this.data = data;
        this.callback = callback;
    }

    // PUBLIC: ----------------------------------------------------------------

    public abstract void Execute();

    // PROTECTED: -------------------------------------------------------------

    protected void _CommandDone(CommandState stateIn)
    {
        state = stateIn;
        if (callback != null)
        {
            callback(this);
        }
    }
}
