using System;
using System.Collections.Generic;

/// <summary>
/// Runs commands all at once, or one after the other when synchronous. When all are done, the
/// handler gets the last command's data (null for an empty queue).
/// </summary>
public class CommandQueue
{
    // MEMBERS: ---------------------------------------------------------------

    private bool _autoStart;
    private bool _synchronous;
    private Action<object> _resultHandler;
    private List<AbstractCommand> _commands = new List<AbstractCommand>();
    private int _next;
    private int _done;

    // INIT: ------------------------------------------------------------------

    public CommandQueue(bool autoStart, Action<object> resultHandler, bool synchronous = false)
    {
        _autoStart = autoStart;
        _resultHandler = resultHandler;
        _synchronous = synchronous;
    }

    // PUBLIC: ----------------------------------------------------------------

    public void AddCommand(AbstractCommand command)
    {
        command.callback = _HandleCommandDone;
        _commands.Add(command);
        if (_autoStart)
        {
            Start();
        }
    }

    public void Start()
    {
        if (_commands.Count == 0)
        {
            _resultHandler(null);
        }
        // Synchronous: only while the previous command has called back.
        while (_next < _commands.Count && (!_synchronous || _next == _done))
        {
            _commands[_next++].Execute();
        }
    }

    // PRIVATE: ---------------------------------------------------------------

    private void _HandleCommandDone(AbstractCommand command)
    {
        _done++;
        if (_done == _commands.Count)
        {
            _resultHandler(_commands[_done - 1].data);
        }
        else if (_synchronous)
        {
            Start();
        }
    }
}
