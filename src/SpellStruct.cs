/// <summary>
/// A spell's name and its weight in the picker's random draw.
/// </summary>
public struct SpellStruct
{
    public readonly string name;
    public readonly int weight;

    public SpellStruct(string name, int weight)
    {
        this.name = name;
        this.weight = weight;
    }
}
