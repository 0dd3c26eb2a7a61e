/// <summary>
/// Adds five brick packs to BrickPackManager and then registers a behaviour for each. Three of the
/// packs apply a fixed modifier type, while hologram and galaxy get behaviour classes of their own;
/// the command then reports success.
/// </summary>
public class InitBrickPackManagerCommand : AbstractCommand
{
    public InitBrickPackManagerCommand() : base(null, null)
    {
    }

    public override void Execute()
    {
        BrickPackManager manager = BrickPackManager.instance;
        // Every pack is added in this loop before any behaviour is registered for it below.
        foreach (string pack in new[] { "CHRISTMAS_PACK", "SPRING_PACK", "DIAMOND_PACK", "HOLOGRAM_PACK", "GALAXY_PACK" })
        {
            manager.AddBrickPack(pack);
        }
        manager.RegisterBrickPackBehaviour("CHRISTMAS_PACK", new ApplyModifierBrickPackBehaviour<ChristmasBrickModifier>());
        manager.RegisterBrickPackBehaviour("SPRING_PACK", new ApplyModifierBrickPackBehaviour<EasterBrickModifier>());
        manager.RegisterBrickPackBehaviour("DIAMOND_PACK", new ApplyModifierBrickPackBehaviour<DiamondBrickModifier>());
        manager.RegisterBrickPackBehaviour("HOLOGRAM_PACK", new HologramBrickPackBehaviour());
        manager.RegisterBrickPackBehaviour("GALAXY_PACK", new GalaxyBrickPackBehaviour());
        _CommandDone(CommandState.SUCCESS);
    }
}
