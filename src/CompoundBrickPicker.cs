/// <summary>
/// Gives item.count bricks from a new picker of each item's factory in turn; after the last item,
/// from the first again when repeating, else null.
/// </summary>
public class CompoundBrickPicker : IBrickPicker
{
    private CompoundBrickPickerItem[] _items;
    private bool _repeat;
    private int _index = -1;
    private int _left;
    private IBrickPicker _picker;

    public CompoundBrickPicker(CompoundBrickPickerItem[] items, bool repeat)
    {
        _items = items;
        _repeat = repeat;
    }

    public string GetNextBrickName()
    {
        while (_left == 0)
        {
            if (++_index >= _items.Length)
            {
                if (!_repeat)
                {
                    return null;
                }
                _index = 0;
            }
            _picker = _items[_index].brickPickerFactory.CreateBrickPicker();
            _left = _items[_index].count;
        }
        _left--;
        return _picker.GetNextBrickName();
    }
}
