/// <summary>
/// Puts a hologram modifier on every brick the controller spawns.
/// </summary>
public class HologramBrickPackBehaviour : BrickPackBehaviour, IGamePlayControllerInjectable
{
    // MEMBERS: ---------------------------------------------------------------

    private AbstractGamePlayController _gamePlayController;

    // INIT: ------------------------------------------------------------------

    public HologramBrickPackBehaviour() {}

    // PUBLIC: ----------------------------------------------------------------

    public void SetGamePlayController(AbstractGamePlayController gamePlayController)
    {
        _gamePlayController = gamePlayController;
        _gamePlayController.spawnBrick += _HandleBrickSpawned;
    }

    // PRIVATE: ---------------------------------------------------------------

    private void _HandleBrickSpawned(Brick brick)
    {
        brick.ApplyModifier(new HologramBrickModifier());
    }
}
