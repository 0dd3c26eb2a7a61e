/*
 * Unlike its base, it does not call Reset before creating a picker. Every picker therefore uses
 * the current seed until Reset is called or seed is set.
 */
using UnityEngine;

public class SharedRandomNamedBrickPickerFactory : RandomNamedBrickPickerFactory
{
    public SharedRandomNamedBrickPickerFactory(string[] bricks = null, int forcedSeed = -1, int numBricksToSpawn = -1) : base(bricks, forcedSeed, numBricksToSpawn)
    {
    }

    public override IBrickPicker CreateBrickPicker()
    {
        return new RandomBagBrickNamePicker(_bricks, seed, _numBricksToSpawn);
    }
}
