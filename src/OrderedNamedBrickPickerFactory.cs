/*
 * Creates OrderedBrickPickers over the configured brick names, which default to the normal bricks.
 * The spawn count defaults to -1.
 */
using UnityEngine;

public class OrderedNamedBrickPickerFactory : AbstractNamedBrickPickerFactory
{
    private int _numBricksToSpawn;

    public OrderedNamedBrickPickerFactory(string[] bricks = null, int numBricksToSpawn = -1) : base(bricks)
    {
        _numBricksToSpawn = numBricksToSpawn;
    }

    public override IBrickPicker CreateBrickPicker()
    {
        return new OrderedBrickPicker(_bricks, _numBricksToSpawn);
    }
}
