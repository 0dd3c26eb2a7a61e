/// <summary>
/// Registers the floors, the galaxy and the brick pack decorations.
/// </summary>
public class InitResourcesCommand : AbstractCommand
{
    public InitResourcesCommand() : base(null, null)
    {
    }

    public override void Execute()
    {
        ResourceManager resources = ResourceManager.instance;
        resources.RegisterResource("BRICK_PACK_GALAXY", new ResourceData("Prefabs/Galaxy"));
        resources.RegisterResource("FLOOR_RACE", new ResourceData("Prefabs/Floor"));
        // The race and puzzle floors share one prefab and differ only in their registered names.
        resources.RegisterResource("FLOOR_PUZZLE", new ResourceData("Prefabs/Floor"));

        // One loop fills both ranges. Indices 0 to 15 give EASTER_DECORATION_0 through
        // EASTER_DECORATION_15, and only indices 0 to 2 also add SNOW_ and EASTER_GRASS_ entries,
        // for 16 + 3 + 3 = 22 decoration names in all.
        for (int i = 0; i < 16; i++)
        {
            if (i < 3)
            {
                resources.RegisterResource("SNOW_" + i, new ResourceData("Prefabs/Decoration", true));
                resources.RegisterResource("EASTER_GRASS_" + i, new ResourceData("Prefabs/Decoration", true));
            }
            resources.RegisterResource("EASTER_DECORATION_" + i, new ResourceData("Prefabs/Decoration", true));
        }

        _CommandDone(CommandState.SUCCESS);
    }
}
