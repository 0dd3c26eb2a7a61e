using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the material copies each owner made, so the owner can destroy them when done.
/// </summary>
public static class MaterialUtil
{
    private static Dictionary<object, List<Material>> _materials = new Dictionary<object, List<Material>>();

    public static void AddMaterial(object owner, Material material)
    {
        if (!_materials.ContainsKey(owner))
        {
            _materials[owner] = new List<Material>();
        }
        _materials[owner].Add(material);
    }

    public static void CleanupMaterials(object owner)
    {
        if (_materials.ContainsKey(owner))
        {
            foreach (Material material in _materials[owner])
            {
                Object.Destroy(material);
            }
            _materials.Remove(owner);
        }
    }
}
