using UnityEngine;

/// <summary>
/// Scene singleton: instance is the live T in the scene, else a new GameObject holding one.
/// </summary>
public class MonoBehaviourSingleton<T> : WBMonoBehaviour where T : MonoBehaviourSingleton<T>
{
    private static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();
            }
            if (_instance == null)
            {
                _instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return _instance;
        }
    }

    public static bool exists { get { return _instance != null || FindObjectOfType<T>() != null; } }
}
