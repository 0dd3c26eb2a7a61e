using UnityEngine;

/// <summary>
/// A puzzle floor of 6 columns with tops at 0 or 1 and a gap chance of 0.2.
/// </summary>
public class ProRandomPuzzleFloor : RandomPuzzleFloor
{
    public ProRandomPuzzleFloor(int seed, float height, GameObject container) : base(seed, height, 0.2f, 0, 6, container)
    {
    }
}
