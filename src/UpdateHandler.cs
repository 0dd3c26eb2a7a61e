using System;
using UnityEngine;

/// <summary>
/// Hands the engine's frame messages on to plain objects.
/// </summary>
public class UpdateHandler : MonoBehaviour
{
    public event Action update;
    public event Action fixedUpdate;

    private void Update()
    {
        if (update != null)
        {
            update();
        }
    }

    private void FixedUpdate()
    {
        if (fixedUpdate != null)
        {
            fixedUpdate();
        }
    }
}
