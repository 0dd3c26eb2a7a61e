/// <summary>
/// Integer world ids for race, survival and puzzle, assigned to a game mode factory's worldId.
/// </summary>
public class WorldId
{
    public const int RACE = 0;
    public const int SURVIVAL = 1;
    public const int PUZZLE = 2;
}
