/*
 * Makes game objects from registered resource paths and recycles those whose data sets pool.
 * RegisterResource must come first, because InstantiateByName throws for a name it does not know.
 * The three dictionaries work together. _pooledNames links an instance to its resource name, and
 * InstantiateByName records only fresh instances of pooled resources there. ReturnToPool and
 * RemoveFromPool act only on instances found in that map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes game objects by resource name. Returned instances of pooled resources are kept, inactive,
/// and handed out again.
/// </summary>
public class ResourceManager : Singleton<ResourceManager>
{
    // MEMBERS: ---------------------------------------------------------------

    private Dictionary<string, ResourceData> _resources = new Dictionary<string, ResourceData>();
    /// <summary>
    /// Every registered name gets an empty list. Only ReturnToPool adds to it, so a resource whose
    /// data does not set pool keeps its list empty.
    /// </summary>
    private Dictionary<string, List<GameObject>> _pools = new Dictionary<string, List<GameObject>>();
    /// <summary>
    /// Is how ReturnToPool tells pooled instances from others. An instance handed out again from
    /// the pool keeps its entry.
    /// </summary>
    private Dictionary<GameObject, string> _pooledNames = new Dictionary<GameObject, string>();

    // PUBLIC: ----------------------------------------------------------------

    public void RegisterResource(string name, ResourceData data)
    {
        _resources[name] = data;
        // Registering a name again replaces its data and starts a new, empty pool, so instances
        // kept in the old one are not handed out again.
        _pools[name] = new List<GameObject>();
    }

    public bool ResourceExists(string name)
    {
        return _resources.ContainsKey(name);
    }

    public GameObject InstantiateByName(string name)
    {
        if (!_resources.ContainsKey(name))
        {
            throw new Exception("Resource not registered: " + name);
        }

        List<GameObject> pool = _pools[name];
        // The list is filled at its end and taken from index 0, so the instance returned longest
        // ago is reused first.
        if (pool.Count > 0)
        {
            GameObject pooled = pool[0];
            pool.RemoveAt(0);
            pooled.SetActive(true);
            AbstractPoolableBehaviour poolable = pooled.GetComponent<AbstractPoolableBehaviour>();
            if (poolable != null)
            {
                // Lets a reused object reset itself. A freshly made instance gets no such call.
                poolable.ReStart();
            }
            return pooled;
        }

        GameObject instance = (GameObject)GameObject.Instantiate((GameObject)Resources.Load(_resources[name].resourcePath));
        if (_resources[name].pool)
        {
            _pooledNames[instance] = name;
        }
        return instance;
    }

    /// <summary>
    /// Deactivates a pooled instance for reuse, off its parent where its poolable asks; an instance
    /// of a resource that is not pooled is destroyed.
    /// </summary>
    public void ReturnToPool(GameObject instance)
    {
        string name;
        if (!_pooledNames.TryGetValue(instance, out name))
        {
            GameObject.Destroy(instance);
        }
        else if (instance.activeSelf)
        {
            // Reached only for an active instance. Returning one that is already inactive, such as
            // one already in the pool, does nothing, so no instance is listed twice.
            AbstractPoolableBehaviour poolable = instance.GetComponent<AbstractPoolableBehaviour>();
            if (poolable != null && poolable.removeFromParent)
            {
                // At the scene root it no longer follows its former parent or gets destroyed along
                // with it.
                instance.transform.SetParent(null);
            }
            instance.SetActive(false);
            _pools[name].Add(instance);
        }
    }

    public void RemoveFromPool(GameObject instance)
    {
        string name;
        if (_pooledNames.TryGetValue(instance, out name))
        {
            // After this, ReturnToPool destroys the instance instead of pooling it. The object
            // itself is not destroyed here.
            _pools[name].Remove(instance);
            _pooledNames.Remove(instance);
        }
    }
}
