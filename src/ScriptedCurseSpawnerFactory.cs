/// <summary>
/// Creates ScriptedCurseSpawners for a GameModel from a fixed array of curse spawn entries. It
/// passes on whether curses are reused, true by default.
/// </summary>
public class ScriptedCurseSpawnerFactory : ICurseSpawnerFactory {
	private AbstractCurseSpawnStruct[] _curseSpawnStructs;
	private bool _reUseCurses;
	
	public ScriptedCurseSpawnerFactory(AbstractCurseSpawnStruct[] curseSpawnStructs, bool reUseCurses = true)
	{
		_curseSpawnStructs = curseSpawnStructs;
		_reUseCurses = reUseCurses;
	}

	public AbstractCurseSpawner CreateCurseSpawner(GameModel gameModel) {
		return new ScriptedCurseSpawner(gameModel, _curseSpawnStructs, _reUseCurses);
	}
}
