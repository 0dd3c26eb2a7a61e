using UnityEngine;

/// <summary>
/// A game thing shown by a game object that the game controller requests for it.
/// </summary>
public class WorldObject
{
    public GameObject gameObject { get; private set; }

    public void SetGameObject(GameObject gameObjectIn)
    {
        gameObject = gameObjectIn;
    }

    public virtual void Init()
    {
    }

    public virtual void Cleanup()
    {
        Object.Destroy(gameObject);
    }
}
