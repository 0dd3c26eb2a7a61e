using System;
using System.Collections.Generic;

/// <summary>
/// The bricks placed on a floor, stacked by column.
/// </summary>
public class Tower
{
    // MEMBERS: ---------------------------------------------------------------

    public Floor floor;
    public List<Brick> bricks = new List<Brick>();

    private int[] _tops;
    private int _left = int.MaxValue;
    private int _right = int.MinValue;

    // PUBLIC: ----------------------------------------------------------------

    /// <summary>
    /// The highest column top.
    /// </summary>
    public int height
    {
        get
        {
            int top = 0;
            for (int x = 0; x < floor.width; x++)
            {
                top = Math.Max(top, GetTop(x));
            }
            return top;
        }
    }

    /// <summary>
    /// The columns from the leftmost to the rightmost placed brick.
    /// </summary>
    public int width { get { return bricks.Count == 0 ? 0 : _right - _left; } }

    /// <summary>
    /// The column's top; Floor.GAP off the floor or over a gap no brick covers. The floor's tops are
    /// read on first use.
    /// </summary>
    public int GetTop(int x)
    {
        if (_tops == null)
        {
            _tops = (int[])floor.tops.Clone();
        }
        return x >= 0 && x < _tops.Length ? _tops[x] : Floor.GAP;
    }

    public int GetLandingHeight(Brick brick)
    {
        int landing = 0;
        for (int x = brick.x; x < brick.x + brick.width; x++)
        {
            landing = Math.Max(landing, GetTop(x));
        }
        return landing;
    }

    /// <summary>
    /// Puts the brick at its landing height and raises the tops of its columns on the floor.
    /// </summary>
    public void AddBrick(Brick brick)
    {
        int landing = GetLandingHeight(brick);
        brick.y = landing;
        for (int x = Math.Max(brick.x, 0); x < Math.Min(brick.x + brick.width, _tops.Length); x++)
        {
            _tops[x] = landing + brick.height;
        }
        _left = Math.Min(_left, brick.x);
        _right = Math.Max(_right, brick.x + brick.width);
        bricks.Add(brick);
    }
}
