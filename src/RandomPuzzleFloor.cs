using UnityEngine;

/// <summary>
/// A floor whose gaps and column tops come from its seed: each column is a gap by gapChance, else
/// its top is minY or one above. A negative gapChance gives no gaps, a negative minY flat tops at 0.
/// </summary>
public class RandomPuzzleFloor : Floor
{
    private int _seed;
    private float _gapChance;
    private int _minY;

    public RandomPuzzleFloor(int seed, float height, float gapChance, int minY, int width, GameObject container) : base(container)
    {
        _seed = seed;
        _gapChance = gapChance;
        _minY = minY;
        tops = new int[width];
    }

    public override void Init()
    {
        System.Random random = new System.Random(_seed);
        for (int x = 0; x < width; x++)
        {
            tops[x] = random.NextDouble() < _gapChance ? GAP : (_minY < 0 ? 0 : _minY + random.Next(2));
        }
    }
}
