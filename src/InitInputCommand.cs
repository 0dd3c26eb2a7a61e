/*
 * Builds a GameObject named "Input" at startup and adds a KeyInputMethod to it. Each key in the
 * static list is registered on that component, and the command then reports success.
 */
using UnityEngine;

public class InitInputCommand : AbstractCommand
{
    private static readonly KeyCode[] _KEYS = {
        KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.DownArrow,
        KeyCode.Space, KeyCode.Return, KeyCode.Escape
    };

    public InitInputCommand() : base(null, null) {}

    /// <summary>
    /// A persistent "Input" object whose KeyInputMethod has the game's keys.
    /// </summary>
    public override void Execute()
    {
        GameObject input = new GameObject("Input");
        // Without this call, the input object would be destroyed on the next scene load.
        Object.DontDestroyOnLoad(input);
        KeyInputMethod keyInputMethod = input.AddComponent<KeyInputMethod>();
        foreach (KeyCode keyCode in _KEYS)
        {
            keyInputMethod.RegisterKey(keyCode);
        }
        _CommandDone(CommandState.SUCCESS);
    }
}
