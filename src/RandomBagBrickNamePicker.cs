using System.Collections.Generic;

/// <summary>
/// Draws bricks from a bag holding each brick once, in a seeded random order, refilled when empty;
/// gives count bricks in all, or endless for -1, and none from an empty list.
/// </summary>
public class RandomBagBrickNamePicker : IBrickPicker
{
    private string[] _bricks;
    private System.Random _random;
    private int _count;
    private List<string> _bag = new List<string>();

    public RandomBagBrickNamePicker(string[] bricks, int seed, int count)
    {
        _bricks = bricks;
        _random = new System.Random(seed);
        _count = count;
    }

    public string GetNextBrickName()
    {
        if (_count == 0 || _bricks.Length == 0)
        {
            return null;
        }
        _count--;
        if (_bag.Count == 0)
        {
            _bag.AddRange(_bricks);
        }
        int index = _random.Next(_bag.Count);
        string brick = _bag[index];
        _bag.RemoveAt(index);
        return brick;
    }
}
