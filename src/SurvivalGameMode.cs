/// <summary>
/// Holds the health limit and brick count that its factory sets.
/// </summary>
public class SurvivalGameMode : AbstractGameMode
{
    public int maxHealth;
    public int bricks;
}
