/// <summary>
/// Brick names and the size of each brick's bounding box, upright, in columns.
/// </summary>
public static class BrickHelper
{
    public static string[] NORMAL_BRICKS = { "I", "J", "L", "O", "S", "T", "Z" };

    public static int GetWidth(string brick)
    {
        return brick == "I" ? 1 : 2;
    }

    public static int GetHeight(string brick)
    {
        return brick == "I" ? 4 : brick == "O" ? 2 : 3;
    }
}
