/// <summary>
/// Gives each brick spawned by the current gameplay controller a new HologramBrickModifier.
/// SetGamePlayController remembers one controller and subscribes to its spawnBrick event, and Stop
/// unsubscribes from the last controller that was set.
/// </summary>
public class HologramBrickPackBehaviour : BrickPackBehaviour, IGamePlayControllerInjectable
{
    // MEMBERS: ---------------------------------------------------------------

    private AbstractGamePlayController _gamePlayController;

    // INIT: ------------------------------------------------------------------

    public HologramBrickPackBehaviour() {}

    // implements 'BrickPackBehaviour' behaviour: -----------------------------

    public override void Stop()
    {
        if (_gamePlayController != null)
        {
            _gamePlayController.spawnBrick -= _HandleBrickSpawned;
        }
    }

    // PUBLIC: ----------------------------------------------------------------

    public void SetGamePlayController(AbstractGamePlayController gamePlayController)
    {
        _gamePlayController = gamePlayController;
        // Removed first, so a controller handed in twice still gives one modifier per brick.
        _gamePlayController.spawnBrick -= _HandleBrickSpawned;
        _gamePlayController.spawnBrick += _HandleBrickSpawned;
    }

    // PRIVATE: ---------------------------------------------------------------

    private void _HandleBrickSpawned(Brick brick)
    {
        brick.ApplyModifier(new HologramBrickModifier());
    }
}
