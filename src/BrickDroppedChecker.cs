/// <summary>
/// Tells whether a landing brick falls off: unforgiving, when any of its columns has no top under
/// it; else when more than half have none.
/// </summary>
public class BrickDroppedChecker
{
    private bool _unforgiving;

    public BrickDroppedChecker(bool unforgiving)
    {
        _unforgiving = unforgiving;
    }

    public bool IsDropped(Brick brick, Tower tower)
    {
        int off = 0;
        for (int x = brick.x; x < brick.x + brick.width; x++)
        {
            if (tower.GetTop(x) == Floor.GAP)
            {
                off++;
            }
        }
        return _unforgiving ? off > 0 : off * 2 > brick.width;
    }
}
