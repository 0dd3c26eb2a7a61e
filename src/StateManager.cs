using System.Collections.Generic;
using UnityEngine.SceneManagement;

/// <summary>
/// Maps each state to a scene; changing state loads its scene.
/// </summary>
public class StateManager : Singleton<StateManager>
{
    public string currentState { get; private set; }

    private Dictionary<string, string> _scenes = new Dictionary<string, string>();

    public void RegisterState(string state, string scene)
    {
        _scenes[state] = scene;
    }

    public void ChangeState(string state)
    {
        string scene = _scenes[state];
        currentState = state;
        SceneManager.LoadScene(scene);
    }
}
