/// <summary>
/// Picks the column and turn with the lowest landing that keeps the brick wholly on the floor; the
/// leftmost and unturned win ties.
/// </summary>
public class LowestLandingAIBehavior : AbstractAIBehavior
{
    private BrickDroppedChecker _checker = new BrickDroppedChecker(true);

    public override void PositionBrick(Brick brick, Tower tower)
    {
        int bestX = brick.x;
        int bestTurns = 0;
        int bestLanding = int.MaxValue;
        for (int turns = 0; turns < 2; turns++, brick.Rotate())
        {
            for (brick.x = 0; brick.x + brick.width <= tower.floor.width; brick.x++)
            {
                int landing = tower.GetLandingHeight(brick);
                if (landing < bestLanding && !_checker.IsDropped(brick, tower))
                {
                    bestLanding = landing;
                    bestX = brick.x;
                    bestTurns = turns;
                }
            }
        }
        if (bestTurns == 1)
        {
            brick.Rotate();
        }
        brick.x = bestX;
    }
}
