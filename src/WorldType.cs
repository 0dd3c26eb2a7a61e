/// <summary>
/// World type strings, with a converter from a type to an integer index.
/// </summary>
public class WorldType
{
    public const string ANY = "ANY";
    public const string RACE = "RACE";
    public const string SURVIVAL = "SURVIVAL";
    public const string PUZZLE = "PUZZLE";

    /// <summary>
    /// Uses Array.IndexOf over the constant names from ReflectionUtil, so an unknown value gives
    /// -1.
    /// </summary>
    public static int ConvertToInt(string value) {
        return System.Array.IndexOf(ReflectionUtil.GetConstantNames(typeof(WorldType)), value);
    }
}
