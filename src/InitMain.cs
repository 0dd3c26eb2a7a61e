/*
 * Starts the one-time application setup in Main when this component's Start runs.
 */
using UnityEngine;

public class InitMain : WBMonoBehaviour
{
    private void Start()
    {
        Main.instance.Init();
    }
}
