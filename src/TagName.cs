/// <summary>
/// Unity tag names; Untagged is the engine's built-in default tag.
/// </summary>
public class TagName
{
    public const string UNTAGGED = "Untagged";
}
