/// <summary>
/// Creates IntervalCurseSpawners for a GameModel from the interval and curse spell list fixed at
/// construction.
/// </summary>
public class IntervalCurseSpawnerFactory : ICurseSpawnerFactory {
	private string[] _spells;
	private float _interval;
	
	public IntervalCurseSpawnerFactory(float interval, string[] spells) 
	{
		_spells = spells;
		_interval = interval;
	}

	public AbstractCurseSpawner CreateCurseSpawner(GameModel gameModel) {
		return new IntervalCurseSpawner(_interval, _spells, gameModel);
	}
}
