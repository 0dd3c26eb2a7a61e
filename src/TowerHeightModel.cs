/// <summary>
/// Adds no members to DataModelFloat and works exactly as its base does.
/// </summary>
public class TowerHeightModel : DataModelFloat
{
}
