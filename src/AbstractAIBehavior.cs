/// <summary>
/// Plays for a player: places each brick before it falls.
/// </summary>
public abstract class AbstractAIBehavior
{
    /// <summary>
    /// Sets the brick's column and turn.
    /// </summary>
    public abstract void PositionBrick(Brick brick, Tower tower);
}
