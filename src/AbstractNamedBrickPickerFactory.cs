/*
 * Base for brick picker factories that draw from a list of brick names; a null list becomes
 * BrickHelper.NORMAL_BRICKS.
 */
using UnityEngine;

public abstract class AbstractNamedBrickPickerFactory : IBrickPickerFactory
{
    protected string[] _bricks;

    public AbstractNamedBrickPickerFactory(string[] bricks = null)
    {
        _bricks = bricks;

        if (_bricks == null)
        {
            _bricks = BrickHelper.NORMAL_BRICKS;
        }
    }

    public virtual void Init()
    {
    }

    public abstract IBrickPicker CreateBrickPicker();
}
