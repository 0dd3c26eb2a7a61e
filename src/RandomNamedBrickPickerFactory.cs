/*
 * Creates random-bag brick pickers over the brick names. Reset seeds each one from a shared
 * System.Random unless a forced seed other than -1 was given.
 */
using System;
using UnityEngine;

public class RandomNamedBrickPickerFactory : AbstractNamedBrickPickerFactory, IResettable, ISeedable
{
    /// <summary>
    /// Static, so every instance and subclass draws its seeds from this one generator.
    /// </summary>
    private static readonly System.Random _RANDOM_SEEDER = new System.Random();

    protected int _forcedSeed;
    protected int _numBricksToSpawn;

    public RandomNamedBrickPickerFactory(string[] bricks = null, int forcedSeed = -1, int numBricksToSpawn = -1) : base(bricks)
    {
        _numBricksToSpawn = numBricksToSpawn;
        _forcedSeed = forcedSeed;
        Reset();
    }

    public int seed { get; set; }

    public override IBrickPicker CreateBrickPicker()
    {
        // Runs before every picker, so each picker gets a new seed unless the seed is forced; any
        // value written to seed beforehand is overwritten.
        Reset();
        return new RandomBagBrickNamePicker(_bricks, seed, _numBricksToSpawn);
    }

    public void Reset()
    {
        // Only -1 means no forced seed; any other value, including 0, is used as it is.
        if (_forcedSeed == -1)
        {
            seed = _RANDOM_SEEDER.Next();
        }
        else
        {
            seed = _forcedSeed;
        }
    }
}
