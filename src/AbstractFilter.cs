/// <summary>
/// An input method fed by other input methods: _HandleInput changes their input and passes it on.
/// </summary>
public abstract class AbstractFilter : AbstractInputMethod
{
    protected bool _initialized;

    // INIT: ------------------------------------------------------------------

    protected AbstractFilter()
    {
        Init();
    }

    public abstract void Init();

    // PUBLIC: ----------------------------------------------------------------

    public void AddInputMethod(AbstractInputMethod inputMethod)
    {
        inputMethod.input += _HandleInput;
    }

    // PROTECTED: -------------------------------------------------------------

    protected abstract void _HandleInput(AbstractInputMethod inputMethod, string inputId, string controllerId, float value);
}
