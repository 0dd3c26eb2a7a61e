using System;

/// <summary>
/// A source of input: raises input with itself, the input id, the controller id and the value.
/// </summary>
public abstract class AbstractInputMethod : WBMonoBehaviour
{
    public event Action<AbstractInputMethod, string, string, float> input;

    protected void _OnInput(string inputId, string controllerId, float value)
    {
        input?.Invoke(this, inputId, controllerId, value);
    }
}
