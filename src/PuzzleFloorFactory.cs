/*
 * Creates RandomPuzzleFloor floors that pass on the gap chance, minimum Y and width, which
 * defaults to 6. The seed is drawn at construction and on each Reset, or set directly, so floors
 * created between resets share it.
 */
using UnityEngine;
using System;

public class PuzzleFloorFactory : FloorFactory, IResettable, ISeedable
{
    private float _gapChance;
    private int _minY;
    private int _width;

    public PuzzleFloorFactory(string resourceNameIn, float heightIn, float gapChance, int minY, int width = 6) : base(resourceNameIn, heightIn)
    {
        _gapChance = gapChance;
        _minY = minY;
        _width = width;
        // Reset runs after the fields are assigned, so a seed exists before any floor is created.
        Reset();
    }

    public int seed { get; set; }

    public void Reset()
    {
        // Unity's integer Range excludes the upper bound, giving seeds from 1 to 99,999,999.
        seed = UnityEngine.Random.Range(1, 100000000);
    }

    public override Floor CreateFloor(GameObject gameWorldContainer)
    {
        return new RandomPuzzleFloor(seed, height, _gapChance, _minY, _width, gameWorldContainer);
    }
}
