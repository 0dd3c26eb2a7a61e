/// <summary>
/// Plays the bricks of the game controller's brick picker, placed by the AI.
/// </summary>
public class AutoBuildGamePlayController : AbstractGamePlayController
{
    public AutoBuildGamePlayController(AbstractAIBehavior aiBehavior) : base(aiBehavior)
    {
    }

    protected override string _GetNextBrickName()
    {
        return _gameController.brickPicker.GetNextBrickName();
    }
}
