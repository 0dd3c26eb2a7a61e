/// <summary>
/// Registers each normal brick with its decoration containers.
/// </summary>
public class InitBricksCommand : AbstractCommand
{
    public InitBricksCommand() : base(null, null)
    {
    }

    public override void Execute()
    {
        ResourceManager resources = ResourceManager.instance;
        foreach (string brick in BrickHelper.NORMAL_BRICKS)
        {
            // All normal bricks share the Prefabs/Brick prefab and are told apart only by the
            // registered name.
            resources.RegisterResource(brick, new ResourceData("Prefabs/Brick"));
            // The container names are the brick name plus a suffix; for a brick X this gives
            // X_EDGE_DECORATION_CONTAINER, which EdgeDecorationModifier instantiates when the
            // brick's resourceId is X.
            resources.RegisterResource(brick + "_EDGE_DECORATION_CONTAINER", new ResourceData("Prefabs/Container"));
            resources.RegisterResource(brick + "_FRONT_DECORATION_CONTAINER", new ResourceData("Prefabs/Container"));
        }

        _CommandDone(CommandState.SUCCESS);
    }
}
