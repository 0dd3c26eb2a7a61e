/*
 * Creates ProRandomPuzzleFloor floors from a seed that is drawn at construction and on each Reset,
 * or set through the seed property. Floors made between resets get the same seed and height.
 */
using UnityEngine;
using System;

public class ProPuzzleFloorFactory : FloorFactory, IResettable, ISeedable
{
    public ProPuzzleFloorFactory(string resourceNameIn, float heightIn) : base(resourceNameIn, heightIn)
    {
        Reset();
    }

    public int seed { get; set; }

    public void Reset()
    {
        // Unity's integer Range excludes the upper bound, so the seed is 1 to 99,999,999 and never
        // 0.
        seed = UnityEngine.Random.Range(1, 100000000);
    }

    public override Floor CreateFloor(GameObject gameWorldContainer)
    {
        return new ProRandomPuzzleFloor(seed, height, gameWorldContainer);
    }
}
