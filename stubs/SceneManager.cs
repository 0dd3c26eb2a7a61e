// Stand-in for the Unity engine (UnityEngine.SceneManagement): scenes are not files here. LoadScene
// destroys every root not kept by DontDestroyOnLoad, then raises the stand-in-only event
// sceneRequested so that the host builds that scene's objects.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static event Action<string> sceneRequested;

        public static void LoadScene(string sceneName)
        {
            foreach (var g in Engine._scene.Where(g => g.transform.parent is null && !g._keep).ToArray())
            {
                Object.Destroy(g);
            }
            sceneRequested?.Invoke(sceneName);
        }
    }
}
