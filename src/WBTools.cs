using System.Collections.Generic;
using UnityEngine;

public static class WBTools
{
    /// <summary>
    /// The first descendant with the name, searched depth first; null if none.
    /// </summary>
    public static GameObject FindChildByName(GameObject parent, string name)
    {
        foreach (Transform child in parent.transform)
        {
            GameObject found = child.gameObject.name == name ? child.gameObject : FindChildByName(child.gameObject, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// The T components of the object and all its descendants.
    /// </summary>
    public static List<T> GetComponentsRecursively<T>(GameObject gameObject) where T : Component
    {
        return new List<T>(gameObject.transform.GetComponentsInChildren<T>());
    }
}
