using UnityEngine;

/// <summary>
/// The ground a tower stands on: a row of columns, each with a top, or GAP where it has none.
/// </summary>
public class Floor : WorldObject
{
    public const int GAP = -1;

    public int[] tops = new int[6];

    protected GameObject _container;

    public Floor(GameObject container)
    {
        _container = container;
    }

    public int width { get { return tops.Length; } }
}
