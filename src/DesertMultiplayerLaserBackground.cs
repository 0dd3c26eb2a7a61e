/// <summary>
/// A background that only hands its ZoomableCamera to AbstractBackground.
/// </summary>
public class DesertMultiplayerLaserBackground : AbstractBackground
{
    public DesertMultiplayerLaserBackground(ZoomableCamera c) : base(c) {}
}
