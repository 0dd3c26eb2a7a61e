/// <summary>
/// An empty class with no base, fields or members.
/// </summary>
public class SceneryFactory
{
}
