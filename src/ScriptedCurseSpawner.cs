/// <summary>
/// Spawns each struct's curse, in order, when it is due. When all are used and reUseCurses is
/// set, the script runs again from the start with its clock at zero.
/// </summary>
public class ScriptedCurseSpawner : AbstractCurseSpawner
{
    private AbstractCurseSpawnStruct[] _curseSpawnStructs;
    private bool _reUseCurses;
    private int _index;
    private float _time;

    public ScriptedCurseSpawner(GameModel gameModel, AbstractCurseSpawnStruct[] curseSpawnStructs, bool reUseCurses) : base(gameModel)
    {
        _curseSpawnStructs = curseSpawnStructs;
        _reUseCurses = reUseCurses;
    }

    public override void Update(float deltaTime)
    {
        _time += deltaTime;
        while (_index < _curseSpawnStructs.Length && _curseSpawnStructs[_index].IsDue(_time, _gameModel))
        {
            _OnCurseSpawned(_curseSpawnStructs[_index++].curse);
        }
        if (_index == _curseSpawnStructs.Length && _reUseCurses)
        {
            _index = 0;
            _time = 0f;
        }
    }
}
