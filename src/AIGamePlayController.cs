/// <summary>
/// Plays the bricks of the selection in order, placed by the AI.
/// </summary>
public class AIGamePlayController : AbstractGamePlayController
{
    private string[] _selection;
    private int _index;

    public AIGamePlayController(AbstractAIBehavior aiBehavior, string[] selection) : base(aiBehavior)
    {
        _selection = selection;
    }

    protected override string _GetNextBrickName()
    {
        return _index < _selection.Length ? _selection[_index++] : null;
    }
}
