/// <summary>
/// Gives the bricks in order, again from the first after the last; count bricks in all, or endless
/// for -1, and none from an empty list.
/// </summary>
public class OrderedBrickPicker : IBrickPicker
{
    private string[] _bricks;
    private int _count;
    private int _index;

    public OrderedBrickPicker(string[] bricks, int count)
    {
        _bricks = bricks;
        _count = count;
    }

    public string GetNextBrickName()
    {
        if (_count == 0 || _bricks.Length == 0)
        {
            return null;
        }
        _count--;
        return _bricks[_index++ % _bricks.Length];
    }
}
