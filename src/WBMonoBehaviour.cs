using UnityEngine;

/// <summary>
/// Base behaviour of the game: Cleanup runs when the object is destroyed, so subclasses free what
/// they hold (pools, materials, tweens).
/// </summary>
public class WBMonoBehaviour : MonoBehaviour
{
    public virtual void Cleanup()
    {
    }

    private void OnDestroy()
    {
        Cleanup();
    }
}
