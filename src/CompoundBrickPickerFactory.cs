/*
 * Creates CompoundBrickPickers that each get the same item array and repeat flag, true by default.
 * Init does nothing.
 */
using UnityEngine;

public class CompoundBrickPickerFactory : IBrickPickerFactory
{
    private CompoundBrickPickerItem[] _brickPickers;
    private bool _repeat;

    public CompoundBrickPickerFactory(CompoundBrickPickerItem[] brickPickers, bool repeat = true)
    {
        _brickPickers = brickPickers;
        _repeat = repeat;
    }

    public void Init()
    {
    }

    public IBrickPicker CreateBrickPicker()
    {
        return new CompoundBrickPicker(_brickPickers, _repeat);
    }
}
