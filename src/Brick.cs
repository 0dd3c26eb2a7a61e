/*
 * A brick takes its width and height from BrickHelper by name, and a quarter turn swaps them. It
 * changes its graphic through the updateGraphic event, and keeps a list of modifiers that are
 * cleaned up with it. x is a whole column and y is a float, so the brick can fall smoothly between
 * rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A brick: its bounding box in columns, its left column x and its bottom y, and its modifiers.
/// </summary>
public class Brick : WorldObject
{
    // MEMBERS: ---------------------------------------------------------------

    public event Action<Brick, string> updateGraphic;

    public string resourceId { get; private set; }
    public int width;
    public int height;
    /// <summary>
    /// The brick's leftmost column; the brick covers columns x to x + width - 1.
    /// </summary>
    public int x;
    /// <summary>
    /// Lowered each fixed frame by drop speed times frame time.
    /// </summary>
    public float y;

    private List<AbstractBrickModifier> _modifiers = new List<AbstractBrickModifier>();

    // INIT: ------------------------------------------------------------------

    public Brick(string resourceIdIn)
    {
        resourceId = resourceIdIn;
        // Brick "I" is 1 wide and 4 high, "O" is 2 by 2, and any other name is 2 by 3.
        width = BrickHelper.GetWidth(resourceId);
        height = BrickHelper.GetHeight(resourceId);
    }

    // PUBLIC: ----------------------------------------------------------------

    /// <summary>
    /// A quarter turn: width and height swap.
    /// </summary>
    public void Rotate()
    {
        // A rotated "I" becomes 4 wide and 1 high.
        int oldWidth = width;
        width = height;
        height = oldWidth;
    }

    public void SetGraphic(string name)
    {
        if (updateGraphic != null)
        {
            updateGraphic(this, name);
        }
    }

    public void ApplyModifier(AbstractBrickModifier modifier)
    {
        // The modifier is added before Apply, so HasModifier already sees it while Apply runs.
        _modifiers.Add(modifier);
        modifier.SetBrick(this);
        modifier.Apply();
    }

    public bool HasModifier<T>()
    {
        // Also matches subclasses of T.
        return _modifiers.Exists(modifier => modifier is T);
    }

    public Material GetMainGraphicMaterial()
    {
        // Takes the first Renderer on the brick's object or its children; returns null if there is
        // none.
        Renderer renderer = gameObject.transform.GetComponentInChildren<Renderer>();
        return renderer != null ? renderer.material : null;
    }

    public override void Cleanup()
    {
        // Modifiers are cleaned up before the base cleanup; the list itself stays filled.
        foreach (AbstractBrickModifier modifier in _modifiers)
        {
            modifier.Cleanup();
        }
        base.Cleanup();
    }
}
