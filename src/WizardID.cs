/// <summary>
/// Integer ids for the wizards, numbered 0 to 13 with no gaps, and a list of all of them.
/// </summary>
public class WizardID
{
    public const int DEFAULT = 0;
    public const int WITCH = 1;
    public const int PIGGY = 2;
    public const int GIPSY = 3;
    public const int PLATYPUS = 4;
    public const int TOUCAN = 5;
    public const int TANUKI = 6;
    public const int FISH = 7;
    public const int LEATHAL_LEAGUE = 8;
    public const int AWESOMENAUTS = 9;
    public const int TOWERFALL = 10;
    public const int ARMELLO = 11;
    public const int NUCLEAR_THRONE = 12;
    public const int OCTODAD = 13;

    /// <summary>
    /// Holds all fourteen ids in ascending order, so each id equals its index in this array.
    /// </summary>
    public static int[] ALL = new[] { DEFAULT, WITCH, PIGGY, GIPSY, PLATYPUS, TOUCAN, TANUKI, FISH, LEATHAL_LEAGUE, AWESOMENAUTS, TOWERFALL, ARMELLO, NUCLEAR_THRONE, OCTODAD };
}
