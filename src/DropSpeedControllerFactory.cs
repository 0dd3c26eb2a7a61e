/*
 * Holds drop speed tuning and copies it into each new DropSpeedController. The public fields are
 * read at creation, so later edits reach only later controllers.
 */
using UnityEngine;

public class DropSpeedControllerFactory
{
    public bool useTowerHeight = true;
    public bool useDeadPlayerCount = true;
    public float speedPerTowerHeight = 10f;
    public float speedPerDeadPlayer = 2f;

    private float _startSpeed;
	
	public DropSpeedControllerFactory(float startSpeed)
	{
		_startSpeed = startSpeed;
	}

	/// <summary>
	/// Virtual, so a subclass can build a different controller from the same models and start
	/// speed.
	/// </summary>
	public virtual DropSpeedController CreateDropSpeedController(DataModelFloat dropSpeedModel, DataModelFloat highestTowerModel)
    {
        return new DropSpeedController(dropSpeedModel, highestTowerModel, _startSpeed)
        {
            useTowerHeight = useTowerHeight,
            useDeadPlayerCount = useDeadPlayerCount,
            speedPerTowerHeight = speedPerTowerHeight,
            speedPerDeadPlayer = speedPerDeadPlayer
        };
    }
}
