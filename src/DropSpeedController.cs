using System;

/// <summary>
/// Sets the drop speed: the start speed, one more per speedPerTowerHeight of the highest tower and
/// speedPerDeadPlayer per dead player.
/// </summary>
public class DropSpeedController
{
    public bool useTowerHeight = true;
    public bool useDeadPlayerCount = true;
    public float speedPerTowerHeight = 10f;
    public float speedPerDeadPlayer = 2f;
    public int deadPlayers;

    private DataModelFloat _dropSpeedModel;
    private DataModelFloat _highestTowerModel;
    private float _startSpeed;

    public DropSpeedController(DataModelFloat dropSpeedModel, DataModelFloat highestTowerModel, float startSpeed)
    {
        _dropSpeedModel = dropSpeedModel;
        _highestTowerModel = highestTowerModel;
        _startSpeed = startSpeed;
    }

    public void Update()
    {
        _dropSpeedModel.value = _startSpeed
            + (useTowerHeight ? (float)Math.Floor(_highestTowerModel.value / speedPerTowerHeight) : 0f)
            + (useDeadPlayerCount ? deadPlayers * speedPerDeadPlayer : 0f);
    }
}
