/// <summary>
/// _CommandDone sets the state; NONE is the default until then.
/// </summary>
public enum CommandState
{
    NONE,
    SUCCESS
}
